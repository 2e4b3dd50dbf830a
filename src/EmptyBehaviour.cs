/*
 * Unity component with no fields or methods, attachable to any GameObject.
 */
using UnityEngine;
using System;

[Serializable]
public class EmptyBehaviour : MonoBehaviour{
}
