/*
 * Bonus-stage pickup that destroys itself after about 40 seconds. On its first contact with a
 * Player-tagged collider while colcol.mor is false, it adds to NyanLevel.specialLevelCounter and
 * plays its collect animation.
 */
using System;
using UnityEngine;

[Serializable]
public class NyanObject : MonoBehaviour
{
    bool touch;
    float tleft;
    public Animator anim;

    public NyanObject()
    {
        this.tleft = 40f;
    }

    public void Update()
    {
        this.tleft = this.tleft - Time.deltaTime;
        if ( (this.tleft < 0.1f) )
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public void OnTriggerEnter( Collider other )
    {
        if ( (other.transform.tag == "Player") && (colcol.mor == false) && (!touch) )
        {
            touch = true;
            // Pill runs while the count is 0 to 3; the pickup that takes it from 4 to 5 skips
            // Pill, and NyanLevel.Update then starts the stage.
            if (NyanLevel.specialLevelCounter < 4) StartCoroutine(camerara.Self.Pill());
            NyanLevel.specialLevelCounter++;
            
            anim.Play("SpecialLEvel-Collect");

            Sounds.Self.SendMessage("fbhealth", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(this.gameObject, 1f);

        }
    }

    public void Start()
    {
        anim = this.GetComponentInChildren(typeof(Animator)) as Animator;
    }
    public void Main()
    {
    }
}
