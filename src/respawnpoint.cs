/*
 * A "Player" entering this trigger makes its position collision.res, where colcol and
 * collision.Resp put the hero back. A lvl above 0, set through Flvl and cleared by Re, also calls
 * WorldChange(lvl) on the player's DeusExExp.
 */
using System;
using UnityEngine;

[Serializable]
public class respawnpoint : MonoBehaviour
{
    public int lvl;

    public int type;

    public virtual void Re()
    {
        lvl = 0;
    }

    public virtual void Flvl(int fw)
    {
        lvl = fw;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if ((other.transform.tag == "Player"))
        {
            collision.res = transform.position;
            if ((lvl > 0))
            {
                ((other.GetComponent(typeof(DeusExExp)) as DeusExExp)).WorldChange(lvl);
            }
        }
    }

    public virtual void Main()
    {
    }
}
