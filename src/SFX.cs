/*
 * MonoBehaviour with no behaviour of its own; its only member, Main, is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class SFX : MonoBehaviour
{
    public void Main()
    {
    }
}
