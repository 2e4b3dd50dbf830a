/*
 * Six serializable enum values, numbered 0 to 5 in declaration order.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;
[System.Serializable]
public enum Devices1
{
    DefaultDevice1,
    Second1,
    Third1,
    Fourth1,
    Fifth1,
    Sixth1,
};
