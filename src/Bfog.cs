/*
 * Spawns a pickup that grants the bonus tracked by shroom.fdurLeft and shroom.fbonus, and removes
 * itself afterwards. When the player first enters its trigger, OnTriggerEnter extends or clears
 * the other shroom timers, zeroes the other bonus timers, adds score and starts sounds and a
 * popup. Two flags split the work: touch makes the reward run once, and col tells Update to shrink
 * the object away over the next frames. Update also destroys the pickup after about 40 seconds or
 * as soon as NyanLevel.Nya is set. Golden swaps the pickup for a coin.
 */
using UnityEngine;

[System.Serializable]
public class Bfog : MonoBehaviour
{
    public bool col = false;
    /// <summary>
    /// Set on the first player contact, so the rewards below are granted only once even if the
    /// player re-enters the trigger.
    /// </summary>
    public bool touch = false;
    /// <summary>
    /// Seconds of life left; Update counts it down with Time.deltaTime.
    /// </summary>
    private float tleft = 40F;
    public virtual void  Update ()
    {
        if(NyanLevel.Nya)
        {
            Destroy(this.gameObject);
        }
        // Once collected, each frame takes 0.2 off every axis. From a scale of 1 the y value drops
        // below 0.1 after five frames, and the object is destroyed.
        if(col)
        {
            transform.localScale=transform.localScale-new Vector3(0.2F,0.2F,0.2F);
            if(transform.localScale.y<0.1F)
            {
                Destroy(gameObject);
            }
        }
        // Destroy takes effect at the end of the frame, so this countdown still runs in a frame
        // that already called Destroy above.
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
                    // With bbadstack at 1, the shroom bonuses that are active get 100 more each;
                    // otherwise both timers are zeroed. This pickup's own timer is raised either
                    // way.
                    if(badger.bbadstack==1)
                    {
                        if(shroom.avBonus)
                        {
                            shroom.durLeft+=100;
                        }
                        if(shroom.albonus)
                        {
                            shroom.aldurLeft+=100;
                        }
                    }
                    if(badger.bbadstack!=1)
                    {
                        shroom.durLeft=0;
                        shroom.aldurLeft=0;
                    }
                    shroom.fdurLeft+=100;
                    shroom.fbonus=true;
                    // The timers of the other bonus kinds are zeroed, so after pickup only shroom
                    // bonuses can still be running.
                    Makina.durationLeft=0;
                    Makina.durLeft=0;
                    Magnet.durLeft=0;
                    Makina.notdurLeft=0;
                    shroom.gdurLeft=0;
                    timebonus.durLeft=0;
                    // Score scales with ScorebabyEX.bonus: a bonus of 2 adds 200. The popup gets
                    // the same amount, with any fraction dropped by the int cast.
                    ScorebabyEX.trueScore += 100 * ScorebabyEX.bonus;
                    ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus),9,9);
                    Sounds.Self.SendMessage("fbfog",SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.SendMessage("PlayMe",4,SendMessageOptions.DontRequireReceiver);
                    collision.bonusesnumber += 1;
                }
                // This runs on every player contact while colcol.mor is false, not only the first,
                // and the Collin message reaches this object and its children.
                col=true;
                BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Replaces the pickup with badger.Self's coin effect, with no rotation, and a coin that keeps
    /// this object's rotation, both at its position.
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
