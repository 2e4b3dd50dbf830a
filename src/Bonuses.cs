/*
 * Spawns one bonus pickup at this object's position each time Re is called. Re first draws or
 * forces a case number from flags held on badger and shroom. The switch then instantiates that
 * case's prefab, taking the upgraded prefab whenever the matching Options.Upgrade slot is 1. The
 * public Transform fields are those prefabs: a base and an upgraded version for most bonus kinds,
 * while coin, life and pathofgold are spawned without any upgrade check.
 */
using UnityEngine;

[System.Serializable]
public class Bonuses : MonoBehaviour
{
    public Transform shroomed;
    public Transform slowmo;
    public Transform life;
    public Transform scorex2;
    public Transform energy;
    public Transform unlimenergy;
    public Transform speedup;
    public Transform pathofgold;
    public Transform coin;
    /// <summary>
    /// Case number picked by Re. It is a field, so if none of the flag checks in Re assign it, the
    /// value from the previous call is used again (0 on the first call).
    /// </summary>
    public int randomNumber;
    public Transform alco;
    public Transform bfog;
    public Transform magnet;
    public Transform brandom;
    public Transform bnyan;
    public Transform upmagnet;
    public Transform upalco;
    public Transform upslowmo;
    public Transform upx2;
    public Transform upenergy;
    public Transform upunlim;
    public Transform uprocket;
    public Transform upfog;
    public Transform upshroom;
    /// <summary>
    /// Drawn by Re before the switch and checked in every case.
    /// </summary>
    public int rnd;
    
    public virtual void  Re ()
    {
        // Integer Random.Range excludes its upper bound, so rnd is 0 to 9, and every rnd >= 0
        // check in the switch accepts it.
        rnd = Random.Range (0,10);
        //config
        if(badger.bbadcap==1 && !badger.jestercap)
        {
            // The flag checks run in order and a later match overwrites an earlier one. bbadcap
            // alone gives cases 0 to 4.
            randomNumber = Random.Range (0,5);
        }
        // bgoodcap gives cases 3 to 12. If bbadcap is also 1, this later draw replaces the earlier
        // one.
        if(badger.bgoodcap==1 && !badger.jestercap)
        {
            randomNumber = Random.Range (3,13);
        }
        // jestercap forces case 4, a coin, and also blocks both draws above.
        if(badger.jestercap){randomNumber = 4;}
        // capcap overrides everything above with a draw from 0 to 13. Inside it, bmushroom is
        // checked last, so if both gbonus and bmushroom hold, the case is 2, not 11.
        if(badger.capcap)
        {
            randomNumber = Random.Range (0,14);
            if(shroom.gbonus)
            randomNumber = 11;
            if(badger.bmushroom==1)
            randomNumber = 2;
        }
        // Upgrade slots used by the cases: 0 magnet, 1 score x2, 2 slowmo, 3 both energy kinds, 4
        // shroom, 5 rocket, 6 fog, 7 alco. Cases 4, 11 and 13 each spawn a coin. A value outside 0
        // to 13 spawns nothing.
        switch(randomNumber)
        {
            case 0:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[7]==1)
                    {
                        // Every spawn uses Quaternion.identity, so pickups ignore this object's
                        // rotation.
                        Instantiate(upalco, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(alco, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 1:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[6]==1)
                    {
                        Instantiate(upfog, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(bfog, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 2:
               if(rnd >= 0)
               {
                    if(Options.Upgrade[4]==1)
                    {
                        Instantiate(upshroom, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(shroomed, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 3:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[5]==1)
                    {
                        Instantiate(uprocket, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(speedup, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 4:
                if(rnd >= 0)
                {
                    Instantiate(coin, transform.position, Quaternion.identity);
                }
            break;
            case 5:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[2]==1)
                    {
                        Instantiate(upslowmo, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(slowmo, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 6:
            if(rnd >= 0)
            {
                // Life has no upgraded prefab and is spawned the same way in every run.
                Instantiate(life, transform.position, Quaternion.identity);
            }
            break;
            case 7:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[1]==1)
                    {
                        Instantiate(upx2, transform.position, Quaternion.identity);
                    }
                    else
                    {
                    Instantiate(scorex2, transform.position, Quaternion.identity);
                    }
                    }
            break;
            case 8:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[3]==1)
                    {
                        Instantiate(upenergy, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(energy, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 9:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[3]==1)
                    {
                        // This case checks the same slot as case 8, so one upgrade switches both
                        // energy pickups.
                        Instantiate(upunlim, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(unlimenergy, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 10:
                if(rnd >= 0)
                {
                    // Path of gold has no upgraded prefab; this case is reachable only from the
                    // bgoodcap or capcap draws.
                    Instantiate(pathofgold, transform.position, Quaternion.identity);
                }
            break;
            case 11:
            if(rnd >= 0)
            {
                Instantiate(coin, transform.position, Quaternion.identity);
            }
            break;
            case 12:
                if(rnd >= 0)
                {
                    if(Options.Upgrade[0]==1)
                    {
                        Instantiate(upmagnet, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(magnet, transform.position, Quaternion.identity);
                    }
                }
            break;
            case 13:
            if(rnd >= 0)
            {
                Instantiate(coin, transform.position, Quaternion.identity);
            }
            break;
        }
    }

    public virtual void  Main ()
    {
    }
}
