/*
 * A MonoBehaviour whose Re and Main methods do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class chunk : MonoBehaviour
{
    public virtual void Re()
    {
    }

    public virtual void Main()
    {
    }
}
