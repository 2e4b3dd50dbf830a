using System;
using UnityEngine;

/// <summary>
/// Obstacle that spins around y while the shroom bonus is active and removes itself once the player
/// is 200 units past it.
/// </summary>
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
        // Integer Range excludes the upper bound, so dir is -4..3; when it is 0 the object never
        // spins.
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
            var num = (transform.eulerAngles.y + (8 * dir * Time.deltaTime));
            var vector = transform.eulerAngles;
            vector.y = num;
            transform.eulerAngles = vector;
        }

        // Keeps y inside 1..359 by wrapping at the edges; the jump is a visible one-degree step.
        if ((transform.eulerAngles.y > 359))
        {
            var num1 = 1;
            var vector2 = transform.eulerAngles;
            vector2.y = num1;
            transform.eulerAngles = vector2;
        }
        else if ((transform.eulerAngles.y < 1))
        {
            var num2 = 359;
            var vector3 = transform.eulerAngles;
            vector3.y = num2;
            transform.eulerAngles = vector3;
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
