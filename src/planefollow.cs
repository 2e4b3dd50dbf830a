/*
 * Each frame moves this object to DeusExExp.choX and choZ, 650 units below Makina.MenPos.y.
 */
using System;
using UnityEngine;

[Serializable]
public class planefollow : MonoBehaviour
{
    public virtual void Update()
    {
        transform.position = new Vector3(DeusExExp.choX, (Makina.MenPos.y - 650), DeusExExp.choZ);
    }

    public virtual void Main()
    {
    }
}
