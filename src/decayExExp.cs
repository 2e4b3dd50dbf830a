/*
 * Deactivates its GameObject instead of destroying it, and Re sets it up again. Update checks for
 * deactivation only while Act is set, and only after wait has run out with Makina.MenPos.y 200 or
 * more below the height stored at Re. While shroom.avBonus is set, it also spins at 24 degrees per
 * scaled second times dir.
 */
using System;
using UnityEngine;

[Serializable]
public class decayExExp : MonoBehaviour
{
    public float ourPos;

    public float targetPos;

    public float targetDis;

    public int dir;

    public bool Act;

    public float wait;

    [NonSerialized]
    public static int CountDown;

    public virtual void Re()
    {
        // Every Re lowers the shared CountDown by one; once it is below zero, each Re sends DoIt
        // to VRrestart.Self, which with SendMessage's default options expects a receiver.
        CountDown--;
        wait = 30f;
        ourPos = transform.position.y;
        Act = true;
        targetPos = 0f;
        dir = UnityEngine.Random.Range(-4, 4);
        if ((CountDown < 0))
        {
            VRrestart.Self.SendMessage("DoIt");
        }
    }

    public virtual void OnDisable()
    {
        Act = false;
        // Clearing Act stops the countdown while the object is inactive; Re sets both values
        // again.
        wait = 10f;
    }

    public virtual void Update()
    {
        if (Act)
        {
            if (!GUIexp2.paused)
            {
                // wait runs on scaled time and stands still while paused, so the 30 from Re means
                // 30 unpaused scaled seconds.
                wait -= Time.deltaTime;
            }

            targetPos = Makina.MenPos.y;
            targetDis = ourPos;
            targetDis -= targetPos;
            if ((wait < 0f) && (targetDis >= 200f))
            {
                gameObject.SetActive(false);
            }
        }

        if (shroom.avBonus)
        {
            var angles = transform.eulerAngles;
            angles.y += 24 * dir * Time.deltaTime;
            transform.eulerAngles = angles;
            // Wraps between 1 and 359, as decayEx does.
            if ((transform.eulerAngles.y > 359))
            {
                angles = transform.eulerAngles;
                angles.y = 1;
                transform.eulerAngles = angles;
            }
            else if ((transform.eulerAngles.y < 1))
            {
                angles = transform.eulerAngles;
                angles.y = 359;
                transform.eulerAngles = angles;
            }
        }
    }

    public virtual void Main()
    {
    }
}
