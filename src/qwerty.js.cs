using UnityEngine;

[System.Serializable]
public class qwerty : MonoBehaviour
{
	// Отрисовка текстуры в меню
	
	 // Define a texture object for your joystick.
	public Texture aTexture;
	 
	public virtual void OnGUI ()
	{
		// Graphics.DrawTexture is only valid during Repaint, and OnGUI runs for several events
		// each frame.
		if ( UnityEngine.Event.current.type.Equals( EventType.Repaint) )
		{    
		// Display joystick.
		Graphics.DrawTexture(new Rect( 10 , 10 , 100 , 100) , aTexture);
		}
	}
}
