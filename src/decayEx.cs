/*
 * Destroys its GameObject once Makina.MenPos.y is 200 or more below the height it had at Start.
 * While shroom.avBonus is set, it also turns about y at 8 degrees per scaled second times dir.
 */
using System;
using UnityEngine;

[Serializable]
public class decayEx : MonoBehaviour
{
    public bool shroomed;

    public float ourPos;

    public float targetPos;

    public float targetDis;

    public int dir;

    public virtual void Start()
    {
        ourPos = transform.position.y;
        // Random.Range with ints excludes the top value, so dir is -4 to 3; a dir of 0 never
        // turns, and -4 turns at -32 degrees per second.
        dir = UnityEngine.Random.Range(-4, 4);
    }

    public virtual void Update()
    {
        shroomed = shroom.avBonus;
        targetPos = Makina.MenPos.y;
        targetDis = ourPos;
        targetDis -= targetPos;
        if (shroomed)
        {
            var angles = transform.eulerAngles;
            angles.y += 8 * dir * Time.deltaTime;
            transform.eulerAngles = angles;
        }

        if ((transform.eulerAngles.y > 359))
        {
            var angles = transform.eulerAngles;
            angles.y = 1;
            transform.eulerAngles = angles;
        }
        else if ((transform.eulerAngles.y < 1))
        {
            var angles = transform.eulerAngles;
            angles.y = 359;
            transform.eulerAngles = angles;
        }

        if ((targetDis >= 200f))
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
