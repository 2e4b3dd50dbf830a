/*
 * Six serializable enum values, numbered 0 to 5 in declaration order.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;
[System.Serializable]
public enum Devices
{
    DefaultDevice,
    Second,
    Third,
    Fourth,
    Fifth,
    Sixth,
};
