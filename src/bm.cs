using System;
using UnityEngine;

/// <summary>
/// Empty marker behaviour.
/// </summary>
[Serializable]
public class bm : MonoBehaviour
{
    public bm()
    {
    }

    public virtual void Main()
    {
    }
}
