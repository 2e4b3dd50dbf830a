/*
 * A MonoBehaviour with no fields and an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class bl : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
