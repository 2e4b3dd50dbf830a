/*
 * An empty serializable MonoBehaviour component that adds no fields or methods.
 */
using UnityEngine;

[System.Serializable]
public class SmothAnimMainHero : MonoBehaviour{
}
