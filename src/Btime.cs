/*
 * Handles a pickup that, on the first player contact, adds 100 to timebonus.durLeft and sets
 * timebonus.avBonus. Unlike the shroom pickups, it zeroes every shroom timer and the other bonus
 * timers without checking any stacking flag. It awards double the usual score, animates the score
 * display and plays feedback. When badger.bstackingtime is 1, it also lowers timebonus.deftime.
 * The touch and col flags, the shrinking and the 40-second life are handled as in the other
 * pickups.
 */
using UnityEngine;

[System.Serializable]
public class Btime : MonoBehaviour
{
    public bool col = false;
    /// <summary>
    /// Ensures the time bonus, the score and the deftime change are applied once per pickup.
    /// </summary>
    public bool touch = false;
    /// <summary>
    /// Seconds left before the uncollected pickup is removed.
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
            // 0.2 less on each axis per frame; at a starting scale of 1, five frames.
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
                    // Added, so a second time pickup extends the bonus already running.
                    timebonus.durLeft+=100;
                    timebonus.avBonus=true;
                    shroom.durLeft=0;
                    Makina.durationLeft=0;
                    Makina.durLeft=0;
                    Magnet.durLeft=0;
                    Makina.notdurLeft=0;
                    shroom.gdurLeft=0;
                    // 200 points per unit of ScorebabyEX.bonus, e.g. 400 at a bonus of 2, with the
                    // same int-cast amount shown by the popup.
                    ScorebabyEX.trueScore += 200 * ScorebabyEX.bonus;
                    ScoreCall.Self.Call((int)(200 * ScorebabyEX.bonus),10,10);
                    ScoreCall.Self.Animatescore();
                    shroom.aldurLeft=0;
                    shroom.fdurLeft=0;
                    Sounds.Self.SendMessage("fbslowin",SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.SendMessage("PlayMe",7,SendMessageOptions.DontRequireReceiver);
                    collision.bonusesnumber += 1;
                    // Each pickup lowers deftime by 0.01, so three pickups taken with this setting
                    // lower it by 0.03 in total.
                    if(badger.bstackingtime==1)
                        timebonus.deftime-=0.01F; 
                }
                // Set on every player contact while colcol.mor is false, which starts the shrink
                // and sends Collin to this object and its children.
                col=true;
                BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Replaces the pickup with badger.Self's coin effect and coin at its position, then destroys
    /// it.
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
