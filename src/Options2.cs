using UnityEngine;

[System.Serializable]
public class Options2 : MonoBehaviour
{
	// Gyro sensitivity
	
	public float SensG;
	public float SensT;
	public bool InvertControls;
	public int Ctype;
	public int GyroSign;	
	public int Orientation;
	
		// Default
	public Options2 ()
    {
        SensG = 1;
        SensT = 1;
    }
	
	/// <summary>
	/// With no saved keys the sensitivities keep the constructor defaults of 1, and GetInt returns
	/// 0, so a first run loads Ctype 0 (gyro), GyroSign 0 and landscape orientation.
	/// </summary>
	public virtual void Start ()
	{
		// получить положение ползунков, режим камеры и ориентацию
		SensG = PlayerPrefs.GetFloat("SensG", SensG);
		SensT = PlayerPrefs.GetFloat("SensT", SensT);
		Ctype = PlayerPrefs.GetInt("Ctype");
		GyroSign = PlayerPrefs.GetInt("GyroT");
		// Only a stored -1 counts as inverted; 0 or 1 both read as normal.
		InvertControls = GyroSign == -1;
		Orientation = PlayerPrefs.GetInt("Orient");
		if (Orientation == 0)
		{
			// альбомная ориентация
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		// Any stored value other than 0 or 1 leaves the screen orientation as it is.
		if (Orientation == 1)
		{
			// портретная ориентация
			Screen.orientation = ScreenOrientation.Portrait;
		}
	}
	
	public virtual void OnGUI (){
		// Only the slider for the active control type is drawn, and both share the same rect.
		if (Ctype == 0)
			SensG = GUI.HorizontalSlider(new Rect( 25 , 25 , 200, 30 ), SensG, 0.1f, 4.0f);	
		if (Ctype == 1)
			SensT = GUI.HorizontalSlider(new Rect( 25 , 25 , 200, 30 ), SensT, 0.1f, 4.0f);
		
		// кнопки режимов камеры
		if (GUI.Button(new Rect(10, 100, 100, 40), string.Empty))
			Ctype = 0;
		if (GUI.Button(new Rect(10, 160, 100, 40), string.Empty))
			Ctype = 1;
		//  текст режимов камеры
		if (Ctype == 1)
		{
			// The mode buttons have empty captions, so these labels drawn over the same rects
			// serve as their text.
			GUI.Label(new Rect(10, 100, 100, 40), "Gyro OFF");
			GUI.Label(new Rect(10, 160, 100, 40), "Touch ON");
		}
		if (Ctype == 0)
		{
			GUI.Label(new Rect(10, 100, 100, 40), "Gyro ON");
			GUI.Label(new Rect(10, 160, 100, 40), "Touch OFF");
		}
		
		if(Ctype == 0)
			InvertControls = GUI.Toggle( new Rect( 200, 160, 100, 30 ), InvertControls, "Inversion");
		
		// GyroSign is recomputed on every GUI event, so after the first OnGUI it is always 1 or
		// -1.
		if (!InvertControls)
			GyroSign = 1;
		else
			GyroSign = -1;
		
		// кнопка возврата назад
		if (GUI.Button(new Rect(Screen.width-370, 600, 100, 100), string.Empty)) {
			// Save must run before the scene load so the game scene reads the new values.
			Save();
			Application.LoadLevel("game");
		}
		// кнопки смены ориентации
		if (GUI.Button(new Rect(170, 600, 100, 100), "Landscape")) {
			// The orientation change applies at once but is kept only if the back button later
			// calls Save.
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			Orientation = 0;
		}	
		if (GUI.Button(new Rect(270, 600, 100, 100), "Portrait")) {
			Screen.orientation = ScreenOrientation.Portrait;
			Orientation = 1;
		}
	}
	
	public virtual void Save ()
	{
		// сохранить
		PlayerPrefs.SetInt("Ctype",Ctype);
		PlayerPrefs.SetFloat("SensG",SensG);
		PlayerPrefs.SetFloat("SensT",SensT);
		PlayerPrefs.SetInt("GyroT",GyroSign);
		PlayerPrefs.SetInt("Orient",Orientation);
		PlayerPrefs.Save();
	}
}
