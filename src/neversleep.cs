/*
 * Keeps the screen awake (-1 is SleepTimeout.NeverSleep) and turns vertical sync off when this
 * starts.
 */
using System;
using UnityEngine;

[Serializable]
public class neversleep : MonoBehaviour
{
    public virtual void Start()
    {
        Screen.sleepTimeout = -1;
        QualitySettings.vSyncCount = 0;
    }

    public virtual void Main()
    {
    }
}
