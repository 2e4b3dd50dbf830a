/*
 * Keeps the run's lasting numbers in statics: coins, bonus count, lives, the respawn point res, a
 * ten-place high-score table and the recent scores. Re, run from Start, loads them from
 * PlayerPrefs, sets maxLives from badger and writes the recent scores into the pautext labels. Top
 * merges ScorebabyEX.score into the stored table. Death calls Top, then Save to write the table
 * back along with money. Update keeps lives within maxLives and reports changes to GUIexp2. Save
 * reads arr as Top left it, so Top must run first.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class collision : MonoBehaviour
{
    [NonSerialized]
    public static int CoinsCount;

    [NonSerialized]
    public static Vector3 res;

    [NonSerialized]
    public static int lifes = 3;

    [NonSerialized]
    public static int maxLives = 3;

    /// <summary>
    /// After Top it holds eleven ints, the ten stored scores plus the current one, sorted high to
    /// low; index 10 is the score that falls off the table.
    /// </summary>
    [NonSerialized]
    public static Array arr = new Array();

    /// <summary>
    /// Recent scores, filled from the comma-separated "PrevGames" string; Top keeps its length by
    /// pushing one entry and shifting one off, and Re reads five entries from it.
    /// </summary>
    [NonSerialized]
    public static Array last = new Array();

    public string prelast;

    [NonSerialized]
    public static int bonusesnumber;

    public Transform modelMan;

    public GameObject target;

    [NonSerialized]
    public static int fscore;

    [NonSerialized]
    public static int top1;

    [NonSerialized]
    public static int top2;

    [NonSerialized]
    public static int top3;

    [NonSerialized]
    public static int top4;

    [NonSerialized]
    public static int top5;

    [NonSerialized]
    public static int top6;

    [NonSerialized]
    public static int top7;

    [NonSerialized]
    public static int top8;

    [NonSerialized]
    public static int top9;

    [NonSerialized]
    public static int top10;

    public int lasttop;

    [NonSerialized]
    public static collision Self;

    public int topnum;

    public GameObject mus;

    /// <summary>
    /// The last lives count sent to GUIexp2; it starts at 0, so the first Update after Re reports
    /// any nonzero count.
    /// </summary>
    public int lie;

    public int toptop;

    public GameObject[] pautext;

    public collision()
    {
        pautext = new GameObject[5];
    }

    public virtual void Awake()
    {
        Self = this;
    }

    /// <summary>
    /// Resets run state from PlayerPrefs. Top() runs here too, so ScorebabyEX (before this script
    /// on the hero) has cleared the score first, or a restart would enter the last score again.
    /// </summary>
    public virtual void Re()
    {
        last.Clear();
        prelast = PlayerPrefs.GetString("PrevGames");
        // With no saved history, five placeholder entries keep the label loop below within bounds.
        if ((prelast == string.Empty))
        {
            prelast = "---,---,---,---,---";
        }

        last = prelast.Split(char.Parse(","));
        CoinsCount = PlayerPrefs.GetInt("Money");
        bonusesnumber = PlayerPrefs.GetInt("BC");
        // Example: bextralife 2 gives 5 lives; any bhardcore above 0 overrides that with 1.
        maxLives = (3 + badger.bextralife);
        target = GameObject.Find("health-collider");
        if ((badger.bhardcore > 0))
        {
            maxLives = 1;
        }

        lifes = maxLives;
        res = new Vector3(0f, 0f, 0f);
        Top();
        for (var i = 0; i < 5; i++)
        {
            ((pautext[i].GetComponent(typeof(TextMesh)) as TextMesh)).text = (string.Empty + last[i]);
        }

        GUIexp2.Self.MaxLive();
        GUIexp2.Self.LiRe();
    }

    public virtual void Start()
    {
        Re();
    }

    public virtual void Resp()
    {
        // Returns this object to the last respawn point and turns off the low-pass filter that
        // colcol.die turns on.
        transform.position = res;
        if (((mus.GetComponent(typeof(AudioLowPassFilter)) as AudioLowPassFilter)).enabled)
        {
            ((mus.GetComponent(typeof(AudioLowPassFilter)) as AudioLowPassFilter)).enabled = false;
        }
    }

    public virtual void Update()
    {
        // Only an excess is clamped; a count at or below zero is left as it is.
        if ((lifes > maxLives))
        {
            lifes = maxLives;
        }

        if ((lie != lifes))
        {
            lie = lifes;
            GUIexp2.Self.LiPlu(lifes);
        }
    }

    public virtual void Death()
    {
        // Top must run first, because Lastgame reads the lasttop it sets and Save writes the arr
        // it sorts.
        Top();
        PlayerPrefs.SetInt("Money", CoinsCount);
        GUIexp2.Self.Lastgame(lasttop);
        Save();
        GUIexp2.Self.LiRe();
    }

    public virtual void Top()
    {
        arr.Clear();
        arr.Push(PlayerPrefs.GetInt("Player Score1"));
        arr.Push(PlayerPrefs.GetInt("Player Score2"));
        arr.Push(PlayerPrefs.GetInt("Player Score3"));
        arr.Push(PlayerPrefs.GetInt("Player Score4"));
        arr.Push(PlayerPrefs.GetInt("Player Score5"));
        fscore = ScorebabyEX.score;
        arr.Push(fscore);
        arr.Push(PlayerPrefs.GetInt("Player Score6"));
        arr.Push(PlayerPrefs.GetInt("Player Score7"));
        arr.Push(PlayerPrefs.GetInt("Player Score8"));
        arr.Push(PlayerPrefs.GetInt("Player Score9"));
        arr.Push(PlayerPrefs.GetInt("Player Score10"));
        // Only a positive score enters the recent list; pushing and then shifting drops the oldest
        // entry, so "---,---,---,---,120" with 80 becomes "---,---,---,120,80".
        if ((fscore > 0))
        {
            last.Push(fscore);
            last.Shift();
        }

        // Example: stored scores 100, 90 and so on down to 10, with fscore 55, sort to 100, 90,
        // 80, 70, 60, 55, 50, 40, 30, 20, 10; the table keeps the first ten, drops 10, and lasttop
        // becomes 5.
        arr.Sort();
        arr.Reverse();
        top1 = (int)(arr[0]);
        top2 = (int)(arr[1]);
        top3 = (int)(arr[2]);
        top4 = (int)(arr[3]);
        top5 = (int)(arr[4]);
        top6 = (int)(arr[5]);
        top7 = (int)(arr[6]);
        top8 = (int)(arr[7]);
        top9 = (int)(arr[8]);
        top10 = (int)(arr[9]);
        prelast = last.Join(",");
        PlayerPrefs.SetString("PrevGames", prelast);
        // lasttop is the 0-based rank of fscore, or 10 when it is not in the top ten. When scores
        // tie, the first one found wins.
        lasttop = 10;
        for (var i = 0; i < 10; i++)
        {
            if (!RuntimeServices.EqualityOperator(arr[i], fscore))
            {
                continue;
            }

            lasttop = i;
            // Setting i to 9 ends the loop after this pass, which keeps the first match.
            i = 9;
        }
    }

    public virtual void Save()
    {
        PlayerPrefs.SetInt("BC", bonusesnumber);
        PlayerPrefs.SetInt("Player Score1", (int)(arr[0]));
        PlayerPrefs.SetInt("Player Score2", (int)(arr[1]));
        PlayerPrefs.SetInt("Player Score3", (int)(arr[2]));
        PlayerPrefs.SetInt("Player Score4", (int)(arr[3]));
        PlayerPrefs.SetInt("Player Score5", (int)(arr[4]));
        PlayerPrefs.SetInt("Player Score6", (int)(arr[5]));
        PlayerPrefs.SetInt("Player Score7", (int)(arr[6]));
        PlayerPrefs.SetInt("Player Score8", (int)(arr[7]));
        PlayerPrefs.SetInt("Player Score9", (int)(arr[8]));
        PlayerPrefs.SetInt("Player Score10", (int)(arr[9]));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Clears only the saved table; top1 to top10 and arr keep their values until Top runs again.
    /// </summary>
    public virtual void zero()
    {
        PlayerPrefs.SetInt("Player Score1", 0);
        PlayerPrefs.SetInt("Player Score2", 0);
        PlayerPrefs.SetInt("Player Score3", 0);
        PlayerPrefs.SetInt("Player Score4", 0);
        PlayerPrefs.SetInt("Player Score5", 0);
        PlayerPrefs.SetInt("Player Score6", 0);
        PlayerPrefs.SetInt("Player Score7", 0);
        PlayerPrefs.SetInt("Player Score8", 0);
        PlayerPrefs.SetInt("Player Score9", 0);
        PlayerPrefs.SetInt("Player Score10", 0);
        PlayerPrefs.Save();
    }

    public virtual void Main()
    {
    }
}
