/*
 * Draws a number from 1 to 9 once in Start, because the upper bound of integer Random.Range is
 * excluded. It removes itself once col is set and its scale shrinks below 0.1, after about 40
 * seconds, or when NyanLevel.Nya is set.
 */
using UnityEngine;

[System.Serializable]
public class Brandom : MonoBehaviour
{
    public bool touch = false;
    private float tleft = 40F;
    public int rand;
    public bool col = false;
    public virtual void  Start ()
    {
        rand = Random.Range (1,10);
    }
    public virtual void  Update ()
    {
        if(NyanLevel.Nya)
        {
            Destroy(this.gameObject);
        }
        if(col)
        {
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

    public virtual void  Main ()
    {
    }
}
