/*
 * Older tutorial that steps an animator through numbered states on each tap and, on Start, lays
 * out its highlight objects relative to the screen edges. Once the last step is reached it sets
 * GameLoad.game, freezes time and hides itself.
 */
using UnityEngine;

[System.Serializable]
public class TutorialOld : MonoBehaviour
{
	// Старый обучающий скрипт

	public GameObject tmainobj;
	// объект туториала и его анимации
	public Animator tmainobjectanim;
	
	public GameObject thealth;
    public GameObject tscoreco;
    public GameObject tscorem;
    public GameObject tmoney;
    public GameObject tscoreline;
    public GameObject ttalisman;
    public GameObject tenergy;
    
	public float defaultX;
	public float defaultY;
	
	public int counter;

	public TutorialOld ()
	{
		counter = 1;
	}
	
	public virtual void Start ()
	{
		tmainobjectanim = ( Animator ) tmainobj.GetComponent("Animator");
		ResizeTut();
		counter = 1;
	}
	
	public virtual void Update ()
	{
		// запуск анимации

		if (Input.GetMouseButtonDown(0))
		{
			// counter starts at 1 and is raised before the checks, so the first tap plays state 2
			// and the sixth tap, reaching 7, ends the tutorial.
			counter ++;

			if (counter == 1)
				tmainobjectanim.Play("Tut-State-1");
				
			if (counter == 2)
				tmainobjectanim.Play("Tut-State-2");
				
			if (counter == 3)
				tmainobjectanim.Play("Tut-State-3");

			if (counter == 4)
				tmainobjectanim.Play("Tut-State-4");
			
			if (counter == 5)
				tmainobjectanim.Play("Tut-State-5");
				
			if (counter == 6)
				tmainobjectanim.Play("Tut-State-6");
			
			if (counter == 7)
			{
				GameLoad.game = true;
				Time.timeScale = 0.0f;
				gameObject.SetActive(false);
			}
			
		}
	}
	
	public virtual void ResizeTut ()
	{
		// расчет расположения объектов по краям
	    float a = 64 + (Screen.height / 2 - 145) * 0.01f;
        float b = (Screen.width / 2 - 82) * -0.01f;
        float d = (Screen.width / 2 - 168) * -0.01f;
        float g = 64 - (Screen.height / 2 - 118) * 0.01f;
        
	     // Screen sizes are integer-divided, then scaled by 0.01 world units per pixel; for a
	     // 1280x720 screen defaultX is (640-122)*-0.01 = -5.18 and defaultY is 64+(360-72)*0.01 =
	     // 66.88.
	     defaultX = (Screen.width / 2 - 122) * -0.01f;
     	defaultY = 64 + (Screen.height / 2 - 72) * 0.01f;
		thealth.transform.position = new Vector3( defaultX + 0.52f,  defaultY,  -3);
    	tscoreco.transform.position = new Vector3(defaultX + 0.5f,  defaultY - 0.74f,  -3);
    	tscorem.transform.position = new Vector3(defaultX,  defaultY - 0.76f,  -3);
		tmoney.transform.position = new Vector3(defaultX + 0.5f, 	 defaultY - 1.5f,  -3 );
     	tscoreline.transform.position = new Vector3( b, a , -3 );
    	ttalisman.transform.position = new Vector3( d, g , -3 );
    	tenergy.transform.position = new Vector3( d, g , -31 );
	}
}
