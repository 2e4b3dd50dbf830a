/*
 * Each frame keeps this object 150 units below target on the y axis, leaving its x and z as they
 * are.
 */
using System;
using UnityEngine;

[Serializable]
public class barrierfollow : MonoBehaviour
{
    public GameObject target;

    public virtual void Update()
    {
        transform.position = new Vector3(transform.position.x, (target.transform.position.y - 150), transform.position.z);
    }

    public virtual void Main()
    {
        target = GameObject.Find("man");
    }
}
