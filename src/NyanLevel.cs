/*
 * Runs a timed bonus stage. When NyanObject pickups push specialLevelCounter to 5, Update starts
 * Nyan, which zeroes power-up timers in other classes, sets a 50-second limit and fades DarkScreen
 * in and out while it swaps the scene. While Nya is true, Update drains NyanTime, and the
 * InvokeRepeating callbacks set up in Main spawn pickups below Makina.MenPos and refresh the
 * countdown text. When time runs out, NotNyan shows NyanScore, waits for the result animation and
 * fades back to the normal interface. It also hands the player position to DeusExExp.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class NyanLevel : MonoBehaviour
{
    /// <summary>
    /// Static handle to the instance, assigned in Re (called from Start), so other classes can
    /// reach it.
    /// </summary>
    public static NyanLevel Self;
    public float NyanTime = 0f;
    /// <summary>
    /// True for the whole bonus stage; BonusGenerator, Cats and CountDown do nothing while it is
    /// false.
    /// </summary>
    public static bool Nya;
    /// <summary>
    /// BonusGenerator picks from indices 0 to 5; Cats always uses index 6.
    /// </summary>
    public Transform[] NyanObjects = new Transform[7];

    public float x = 0f;
    public float y = 0f;
    public float z = 0f;

    /// <summary>
    /// Fade-in alpha for DarkScreen, raised from 0 to 1 by the coroutines; d below drives the
    /// fade-out from 1 to 0.
    /// </summary>
    public float t = 0;
    public GameObject NyanTimeObj;
    public Animator NyanTimeAnim;

    public GameObject DarkScreen;
    public GameObject horisont;

    public GameObject StarFX;

    public GameObject FinalScoreObj;
    public Animator FinalScoreAnim;

    public GameObject ScoreObj;
    public Animator ScoreAnim;

    public float d = 1;

    public GameObject InterfaceNormal;
    public GameObject InterfaceNyan;

    public static int NyanScore;
    public GameObject NyanScoreObj;
    public GameObject NyanResult;

    /// <summary>
    /// Cleared by ShowResult once the final score animation passes 80 percent.
    /// </summary>
    public bool wait;


    public GameObject scorepivot;

    /// <summary>
    /// True from the start of NotNyan until its closing fade has finished.
    /// </summary>
    public bool endwait;

    public IEnumerator Nyan()
    {
        Sounds.Self.Nyan();

        StartCoroutine(camerara.Self.Nyan());
        FinalScoreObj.SetActive(false);
        t = 0;
        // Update subtracts Time.deltaTime from this, so the 50 seconds are scaled time and already
        // run during the fades below.
        NyanTime = 50;
        d = 1;
        DarkScreen.SetActive(true);
        camerara.NyanNum = 0;
        InterfaceNormal.SetActive(false);
        NyanTimeObj.GetComponent<TextMesh>().text = "" + NyanTime;

        horisont.SetActive(false);

        Nya = true;

        DeusExExp.shit = true;

        shroom.durLeft = 0;
        Makina.durationLeft = 0;
        Makina.durLeft = 0;
        shroom.gdurLeft = 0;
        Makina.notdurLeft = 0;
        Magnet.durLeft = 0;
        timebonus.durLeft = 0;
        shroom.aldurLeft = 0;
        shroom.fdurLeft = 0;
        // A step of 0.02 per frame takes about 50 frames from transparent to opaque.
        while (t < 1)
        {
            t += 0.02f;
            Color color = DarkScreen.GetComponent<Renderer>().material.color;
            color.a = t;
            DarkScreen.GetComponent<Renderer>().material.color = color;
            yield return null;
        }

        // The scene swap happens while the screen is fully dark.
        scorepivot.SetActive(false);

        DeusExExp.Self.TurnOff();

        StarFX.SetActive(true);

        while (d > 0)
        {
            d -= 0.02f;
            Color color = DarkScreen.GetComponent<Renderer>().material.color;
            color.a = d;
            DarkScreen.GetComponent<Renderer>().material.color = color;

            yield return null;
        }
        
        InterfaceNyan.SetActive(true);


        Time.timeScale = 1;
        DarkScreen.SetActive(false);
        
    }
    public IEnumerator NotNyan()
    {
        endwait = true;
        // Half speed slows the score animation; timebonus eases it back to 1 once endwait clears.
        Time.timeScale = 0.5f;
        // Must be true before ShowResult starts, or its loop exits on the first check.
        wait = true;

        NyanResult.GetComponent<TextMesh>().text = "" + NyanScore;
        FinalScoreObj.SetActive(true);
        yield return StartCoroutine(ShowResult());

        Sounds.Self.playRandomMusic();
        DarkScreen.SetActive(true);
        t = 0;
        d = 1;
        StartCoroutine(camerara.Self.Nyan());
        StartCoroutine(camerara.Self.Nyan());
        while (t < 1)
        {
            t += 0.02f;
            Color color = DarkScreen.GetComponent<Renderer>().material.color;
            color.a = t;
            DarkScreen.GetComponent<Renderer>().material.color = color;
            yield return null;
        }

        scorepivot.SetActive(true);

        InterfaceNyan.SetActive(false);
        horisont.SetActive(true);

        // The player position is copied into DeusExExp while the screen is dark, before its shit
        // flag is cleared.
        DeusExExp.choX = Makina.MenPos.x;
        DeusExExp.choZ = Makina.MenPos.z;
        DeusExExp.lastOne = Makina.MenPos.y;

        DeusExExp.shit = false;

        NyanTime = 0;


        StarFX.SetActive(false);

        while (d > 0)
        {
            // Half the fade-in step, so this fade back takes about 100 frames.
            d -= 0.01f;
            Color color = DarkScreen.GetComponent<Renderer>().material.color;
            color.a = d;
            DarkScreen.GetComponent<Renderer>().material.color = color;

            yield return null;
        }

        endwait = false;

        InterfaceNormal.SetActive(true);

        DarkScreen.SetActive(false);
    }

    public void Re()
    {
        horisont = GameObject.Find("horisont");

        NyanTime = 0;
        Nya = false;

        Self = this;

        InterfaceNyan.SetActive(false);

        ScoreAnim = ScoreObj.GetComponent<Animator>();

        FinalScoreAnim = FinalScoreObj.GetComponent<Animator>();

        NyanTimeAnim = NyanTimeObj.GetComponent<Animator>();

        camerara.NyanNum = 1;
    }
    public void Start()
    {
        Re();
    }

    public void Update()
    {
        NyanScoreObj.GetComponent<TextMesh>().text = "" + NyanScore;

        // Each NyanObject pickup raises the counter, and the fifth starts the stage. The reset
        // stops Nyan from starting again on the next frame.
        if (specialLevelCounter >= 5) { StartCoroutine(Nyan()); specialLevelCounter = 0; }

        

        if (Nya)
        {
            NyanTime -= Time.deltaTime;
            // Nya is cleared here, not in NotNyan, so this branch fires only once per stage.
            if (NyanTime <= 0) { Nya = false; StartCoroutine(NotNyan()); }
            
        }
    }



    public void CountDown()
    {
        // The cast truncates toward zero: 49.7 shows as 49, and 0.4 shows as 0.
        if (Nya) {      int a = (int)NyanTime;
            NyanTimeObj.GetComponent<TextMesh>().text = "" + a;
        }
         
    }
    public static int specialLevelCounter;

    public void NyanTimePlay()
    {
        NyanTimeAnim.Play("Nyan-TimeAnim-Add");
    }
    public IEnumerator ShowResult()
    {
        FinalScoreAnim.Play("Nyan-FinalScore-Anim");

        while (wait)
        {
            // Polls layer 0 each frame; a normalizedTime above 0.8 means the state is past 80
            // percent of its length.
            if (FinalScoreAnim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8f) wait = false;
             yield return null;
        }
    }

    public void BonusGenerator()
    {
        if(Nya)
        {
            // The integer Range excludes its maximum, so a is 0 to 5 and never picks the cat
            // prefab at index 6.
            int a = UnityEngine.Random.Range(0, 6);
            x = UnityEngine.Random.Range(Makina.MenPos.x - 20, Makina.MenPos.x + 20);
            // The first bound is the larger one; the spawn still lands 100 to 120 units below the
            // player.
            y = UnityEngine.Random.Range(Makina.MenPos.y - 100, Makina.MenPos.y - 120);
            z = UnityEngine.Random.Range(Makina.MenPos.z - 20, Makina.MenPos.z + 20);
            Instantiate(NyanObjects[a], new Vector3(this.x, this.y, this.z), Quaternion.Euler(0, 90, 90));
        }
        
    }
    public void Cats()
    {
        if (Nya)
        {
            x = UnityEngine.Random.Range(Makina.MenPos.x - 20, Makina.MenPos.x + 20);
            y = UnityEngine.Random.Range(Makina.MenPos.y - 100, Makina.MenPos.y - 120);
            z = UnityEngine.Random.Range(Makina.MenPos.z - 20, Makina.MenPos.z + 20);
			Instantiate(NyanObjects[6], new Vector3(this.x, this.y, this.z), Quaternion.identity);
		}
    }

    public void Main()
    {
        // After 2 seconds these run for good, idle while Nya is false. During the stage that gives
        // about five bonuses and 2.5 cats per second, and the text refreshes ten times a second.
        InvokeRepeating("BonusGenerator", 2, 0.2f);
        InvokeRepeating("Cats", 2, 0.4f);

        InvokeRepeating("CountDown", 2, 0.1f);
    }
}
