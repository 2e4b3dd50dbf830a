/*
 * Holds static timers and flags for several bonuses and, in Update, counts three of them down
 * through Drain: durLeft with avBonus and avBonusUp, fdurLeft with fbonus and fbonusUp, and
 * aldurLeft with albonus and albonusUp. gdurLeft and sdurLeft are not drained here. Other scripts
 * set and read these statics directly, and colcol zeroes the timers on death.
 */
using System;
using UnityEngine;

[Serializable]
public class shroom : MonoBehaviour
{
    [NonSerialized]
    public static float gdurLeft;

    [NonSerialized]
    public static bool gbonus;

    public Animator shieldanim;

    [NonSerialized]
    public static float durLeft;

    [NonSerialized]
    public static bool avBonus;

    [NonSerialized]
    public static bool avBonusUp;

    public int shroomnum;

    public int alconum;

    public int fognum;

    public int fogger;

    [NonSerialized]
    public static bool albonus;

    [NonSerialized]
    public static bool albonusUp;

    [NonSerialized]
    public static float aldurLeft;

    public int alpi;

    [NonSerialized]
    public static bool sbonus;

    [NonSerialized]
    public static float sdurLeft;

    [NonSerialized]
    public static bool fbonus;

    [NonSerialized]
    public static bool fbonusUp;

    [NonSerialized]
    public static float fdurLeft;

    public GameObject partgold;

    public GameObject partfog;

    public GameObject partalco;

    public GameObject partshroom;

    public GameObject partfogup;

    public GameObject partshroomup;

    public GameObject partalcoup;

    public GameObject shield;

    public float tt;

    public int type;

    public bool fogg;

    [NonSerialized]
    public static float times = 1f;

    [NonSerialized]
    public static int timess = 1;

    public shroom()
    {
        fogger = -2;
        alpi = 70;
        tt = 0.1f;
    }

    public virtual void Start()
    {
        // GetComponent by name returns null when the shield has no Animator, and shieldanim is
        // then null.
        shieldanim = (Animator)(shield.GetComponent("Animator"));
        fogger = -3;
        fogg = false;
        // Statics survive scene reloads, so Start resets sdurLeft, times and timess for the new
        // run.
        sdurLeft = 0f;
        times = 1f;
        timess = 1;
    }

    /// <summary>
    /// Drains the running mushroom, fog and alcohol bonuses while the run is not paused, as
    /// timebonus drains its own.
    /// </summary>
    public virtual void Update()
    {
        if (!GUIexp2.paused)
        {
            Drain(ref durLeft, ref avBonus, ref avBonusUp);
            Drain(ref fdurLeft, ref fbonus, ref fbonusUp);
            Drain(ref aldurLeft, ref albonus, ref albonusUp);
        }
    }

    /// <summary>
    /// A running bonus loses 11 units per scaled second; below 0.1 it ends and its flags clear.
    /// </summary>
    static void Drain(ref float left, ref bool bonus, ref bool up)
    {
        // A duration is left untouched while its flag is clear. Example: left 1.0 and deltaTime
        // 0.05 gives 0.45; the next such frame gives -0.1, which ends the bonus and sets left to
        // 0.
        if (bonus)
        {
            left -= (Time.deltaTime * 11);
            if ((left < 0.1f))
            {
                left = 0f;
                bonus = false;
                up = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
