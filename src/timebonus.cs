/*
 * Drives Time.timeScale. While avBonus is set, it holds the scale at 0.8, or 0.7 with avBonusUp,
 * plays the matching particle effect and drains durLeft. When that runs out, it restores deftime,
 * plays the slow-out sound from CameraMain's Sounds and stops both effects. Otherwise it raises a
 * lowered scale toward deftime by 0.04 each frame, unless Makina.tslow, a pause, waait or a
 * NyanLevel state holds it back.
 */
using System;
using UnityEngine;

[Serializable]
public class timebonus : MonoBehaviour
{
    [NonSerialized]
    public static float durLeft;

    [NonSerialized]
    public static bool avBonus;

    [NonSerialized]
    public static bool avBonusUp;

    [NonSerialized]
    public static float waait;

    public float timee;

    public GameObject timeFX;

    public GameObject timeUpFX;

    public GameObject CameraMain;

    [NonSerialized]
    public static float deftime = 1f;

    public virtual void Start()
    {
        deftime = 1f;
    }

    public virtual void Update()
    {
        if ((waait > 0f))
        {
            // waait drops by a fixed 0.04 per frame, not per second; a waait of 1 blocks recovery
            // for 23 frames, since 1 - 0.04 × 23 = 0.08 is the first value below 0.1.
            waait -= 0.04f;
        }

        if (((((!(Time.timeScale >= deftime) && !Makina.tslow) && !avBonus) && (!GUIexp2.paused && GameLoad.game)) && (!(waait >= 0.1f) && !NyanLevel.Nya)) && !NyanLevel.Self.endwait)
        {
            // From 0.8 the scale returns to 1 in five frames; the clamp below keeps float
            // overshoot from passing deftime.
            timee = (Time.timeScale + 0.04f);
            Time.timeScale = timee;
            if ((Time.timeScale > deftime))
            {
                Time.timeScale = deftime;
            }
        }

        if (avBonus && !GUIexp2.paused)
        {
            GUIexp2.bonustype = 3;
            // deltaTime is already scaled, so the bonus lasts longer in real time: durLeft 55 is 5
            // scaled seconds, about 6.25 real seconds at 0.8.
            durLeft -= (Time.deltaTime * 11);
            if (!avBonusUp)
            {
                if (!((ParticleSystem)(timeFX.GetComponent(typeof(ParticleSystem)))).isPlaying)
                {
                    ((ParticleSystem)(timeFX.GetComponent(typeof(ParticleSystem)))).Play();
                }

                Time.timeScale = 0.8f;
            }
            else
            {
                if (!((ParticleSystem)(timeUpFX.GetComponent(typeof(ParticleSystem)))).isPlaying)
                {
                    ((ParticleSystem)(timeUpFX.GetComponent(typeof(ParticleSystem)))).Play();
                }

                Time.timeScale = 0.7f;
            }

            if ((durLeft < 0.1f))
            {
                durLeft = 0f;
                avBonus = false;
                Time.timeScale = deftime;
                avBonusUp = false;
                ((Sounds)(CameraMain.GetComponent(typeof(Sounds)))).fbslowout();
                ((ParticleSystem)(timeFX.GetComponent(typeof(ParticleSystem)))).Stop();
                ((ParticleSystem)(timeUpFX.GetComponent(typeof(ParticleSystem)))).Stop();
            }
        }
    }

    public virtual void Main()
    {
    }
}
