/*
 * Remembers its height at Start and destroys its GameObject once target is 200 or more units below
 * that height.
 */
using System;
using UnityEngine;

[Serializable]
public class decay : MonoBehaviour
{
    public GameObject target;

    public float ourPos;

    public float targetPos;

    public float targetDis;

    public virtual void Start()
    {
        ourPos = transform.position.y;
    }

    public virtual void Update()
    {
        targetPos = target.transform.position.y;
        targetDis = ourPos;
        targetDis -= targetPos;
        if ((targetDis >= 200f))
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
        target = GameObject.Find("man");
    }
}
