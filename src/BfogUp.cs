/*
 * Handles the upgraded form of the fog-timer pickup. On top of raising shroom.fdurLeft and setting
 * shroom.fbonus, it also sets shroom.fbonusUp, and it passes 17 to PlayMe. The steps run in the
 * same order as in Bfog: OnTriggerEnter grants the reward once, guarded by touch, and sets col on
 * each player contact. Update then shrinks the object away. It also removes the pickup when its
 * 40-second life runs out or when NyanLevel.Nya turns on.
 */
using UnityEngine;

[System.Serializable]
public class BfogUp : MonoBehaviour
{
    public bool col = false;
    /// <summary>
    /// Guards the reward so a second trigger entry grants nothing.
    /// </summary>
    public bool touch = false;
    /// <summary>
    /// Remaining lifetime in seconds, reduced each frame in Update.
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
            // A fixed 0.2 per frame, not scaled by time: a unit-sized object disappears within
            // five frames of being collected.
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
                    // With bbadstack at 1, any active shroom bonus is stacked with 100 more; with
                    // any other value, those two timers are reset to zero.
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
                    // Marks the upgraded variant. Everything else granted here matches the plain
                    // fog pickup.
                    shroom.fbonusUp=true;
                    // These competing bonus timers are always cleared, whatever the stacking
                    // setting.
                    Makina.durationLeft=0;
                    Makina.durLeft=0;
                    Magnet.durLeft=0;
                    Makina.notdurLeft=0;
                    shroom.gdurLeft=0;
                    timebonus.durLeft=0;
                    // For example, a ScorebabyEX.bonus of 3 adds 300 points and shows 300 in the
                    // popup.
                    ScorebabyEX.trueScore += 100 * ScorebabyEX.bonus;
                    ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus),9,9);
                    Sounds.Self.SendMessage("fbfog",SendMessageOptions.DontRequireReceiver);
                    ScoreCall.Self.SendMessage("PlayMe",17,SendMessageOptions.DontRequireReceiver);
                    collision.bonusesnumber += 1;
                }
                // Set even when touch was already true, so repeated contacts keep the shrink going
                // and resend Collin.
                col=true;
                BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Turns the pickup into a coin and a coin effect from badger.Self at the same spot, then
    /// removes it.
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
