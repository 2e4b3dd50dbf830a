/*
 * Handles a pickup that, on the first player contact, adds 100 to shroom.durLeft and sets
 * shroom.avBonus. The other two shroom timers are extended or cleared depending on
 * badger.bbadstack, and the timers of the other bonus kinds are zeroed. The pickup then adds score
 * and plays sounds and a popup. touch limits the reward to one grant, and col makes Update shrink
 * the object away. Update also removes it after about 40 seconds or when NyanLevel.Nya is set.
 * Golden replaces it with a coin.
 */
using UnityEngine;

[System.Serializable]
public class Bshroom : MonoBehaviour
{
    public bool col = false;
    /// <summary>
    /// Stays true after the first grant, so later trigger entries skip the reward block.
    /// </summary>
    public bool touch = false;
    /// <summary>
    /// Life in seconds. Once Update has counted it below 0.1, the pickup is destroyed.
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
            // Shrinks 0.2 per frame; from a scale of 1 it is gone after five frames.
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
                    // The duration is added, not set, so it stacks with time already left on this
                    // bonus.
                    shroom.durLeft+=100;
                    shroom.avBonus=true;
                    // With bbadstack at 1, the other shroom bonuses stay and get 100 more each if
                    // active. With any other value, they are zeroed.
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
                    // Non-shroom bonus timers are always cleared when this pickup is taken.
                    Makina.durationLeft=0;
                    Makina.durLeft=0;
                    shroom.gdurLeft=0;
                    Magnet.durLeft=0;
                    Makina.notdurLeft=0;
                    timebonus.durLeft=0;
                    // A ScorebabyEX.bonus of 2 gives 200 points; the popup receives the int-cast
                    // value.
                    ScorebabyEX.trueScore += 100 * ScorebabyEX.bonus;
                    ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus),7,7);
                    collision.bonusesnumber += 1;
                    Sounds.Self.SendMessage("fbshroom",SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.SendMessage("PlayMe",1,SendMessageOptions.DontRequireReceiver);
                }
                // Set on every contact while colcol.mor is false, starting the shrink and sending
                // Collin to this object and its children.
                col=true;
                BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Spawns badger.Self's coin effect and coin at this spot, the coin keeping this rotation, then
    /// destroys the pickup.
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
