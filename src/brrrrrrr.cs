/*
 * When a collider tagged "Player" enters this trigger, it calls go() on the drill object's
 * AnimatingBrrr component.
 */
using System;
using UnityEngine;

[Serializable]
public class brrrrrrr : MonoBehaviour
{
    public GameObject drill;

    public virtual void OnTriggerEnter(Collider other)
    {
        if ((other.transform.tag == "Player"))
        {
            ((AnimatingBrrr)(drill.GetComponent(typeof(AnimatingBrrr)))).go();
        }
    }

    public virtual void Main()
    {
    }
}
