/*
 * Handles the upgraded form of the shroom pickup. It adds 150 instead of 100 to shroom.durLeft,
 * sets shroom.avBonusUp as well as avBonus, and passes 15 to PlayMe. Otherwise it follows the same
 * order as Bshroom: OnTriggerEnter grants the reward once under the touch guard and sets col on
 * each player contact. Update then shrinks the object away, and also removes it when its 40-second
 * life ends or NyanLevel.Nya is set.
 */
using UnityEngine;

[System.Serializable]
public class BshroomUp : MonoBehaviour
{
    public bool col = false;
    /// <summary>
    /// Makes the reward one-time per pickup, however many trigger entries follow.
    /// </summary>
    public bool touch = false;
    /// <summary>
    /// Remaining seconds before Update destroys the pickup uncollected.
    /// </summary>
    private float tleft = 40F;
    public virtual void  Update ()
    {
        if(NyanLevel.Nya)
        {
            Destroy(this.gameObject);
        }
        if(col)
        {
            // Not scaled by Time.deltaTime, so the shrink takes a fixed number of frames: five
            // from a scale of 1.
            transform.localScale=transform.localScale-new Vector3(0.2F,0.2F,0.2F);
            if(transform.localScale.y<0.1F)
            {
                Destroy(gameObject);
            }
        }
        tleft -= Time.deltaTime;
        if(tleft<0.1F)
        {
            Destroy(gameObject);
        }
    }

    public virtual void  OnTriggerEnter ( Collider other  )
    {
        if(other.transform.tag=="Player")
        {
            if(colcol.mor == false)
            {
                if(!touch)
                {
                    touch = true;
                    // Stacks onto any time already left; e.g. 30 remaining becomes 180.
                    shroom.durLeft+=150;
                    shroom.avBonus=true;
                    shroom.avBonusUp = true;
                    // The stacking setting decides whether the other shroom bonuses are extended
                    // by 100 or cleared.
                    if(badger.bbadstack==1)
                    {
                        if(shroom.albonus)
                        {
                            shroom.aldurLeft+=100;
                        }
                        if(shroom.fbonus)
                        {
                            shroom.fdurLeft+=100;
                        }
                    }
                    if(badger.bbadstack!=1)
                    {
                        shroom.aldurLeft=0;
                        shroom.fdurLeft=0;
                    }
                    // Other bonus kinds are stopped unconditionally, whichever setting is in use.
                    Makina.durationLeft=0;
                    Makina.durLeft=0;
                    Magnet.durLeft=0;
                    shroom.gdurLeft=0;
                    Makina.notdurLeft=0;
                    timebonus.durLeft=0;
                    // Points scale with ScorebabyEX.bonus, e.g. 100 times 1.5 is 150; the popup
                    // call below casts the value to int.
                    ScorebabyEX.trueScore += 100 * ScorebabyEX.bonus;
                    Sounds.Self.SendMessage("fbshroom",SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.SendMessage("PlayMe",15,SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus),7,7);
                    collision.bonusesnumber += 1;
                }
                // Runs on each player contact while colcol.mor is false, so re-entry keeps col set
                // and repeats the Collin broadcast.
                col=true;
                BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Swaps the pickup for badger.Self's coin and coin effect at its position, then removes it.
    /// </summary>
    public virtual void  Golden ()
    {
            Instantiate(badger.Self.FXCoin, transform.position,Quaternion.identity);
            Instantiate(badger.Self.Coin, transform.position,transform.rotation);
        Destroy (gameObject);
    }

    public virtual void  Main ()
    {
    }
}
