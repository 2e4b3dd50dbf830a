/*
 * Reacts to the hero's trigger collider touching tagged objects and runs the death sequence. A
 * 1world, 2world or 3world hit calls die(), then spawns the matching prefab p1, p2 or p3 and plays
 * the matching crash sound. A board hit calls die() only when Makina's two checks allow it, and a
 * protector hit returns target to collision.res. die() either ends the life, switching off the
 * hero's control, animation and bonus state across several scripts and starting the ragdoll and
 * camera shake, or, when DeadMan.immo is set, only puts the hero back at the respawn point.
 */
using System;
using UnityEngine;

[Serializable]
public class colcol : MonoBehaviour
{
    public GameObject target;

    public GameObject targett;

    public GameObject camolo;

    public Transform p1;

    public Transform p2;

    public Transform p3;

    [NonSerialized]
    public static bool hitd;

    public GameObject makifire;

    public GameObject comcol;

    public GameObject comstuff;

    [NonSerialized]
    public static bool mor;

    public Material boysmat;

    public GameObject mus;

    public DeadMan Deadman;

    public GameObject anim;

    [NonSerialized]
    public static Vector3 crashVelocity;

    public virtual void Start()
    {
        targett = GameObject.Find("man-animation(Clone)");
        hitd = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (((other.transform.tag == "1world") || (other.transform.tag == "2world")) || (other.transform.tag == "3world"))
        {
            // die() runs before the prefab and sound, and they still follow when DeadMan.immo is
            // set, since die() then only respawns the hero.
            die();
            if ((other.transform.tag == "1world"))
            {
                Instantiate(p1, transform.position, Quaternion.identity);
                Sounds.Self.SendMessage("fcrash1", SendMessageOptions.DontRequireReceiver);
            }

            if ((other.transform.tag == "2world"))
            {
                Instantiate(p2, transform.position, Quaternion.identity);
                Sounds.Self.SendMessage("fcrash2", SendMessageOptions.DontRequireReceiver);
            }

            if ((other.transform.tag == "3world"))
            {
                Instantiate(p3, transform.position, Quaternion.identity);
                Sounds.Self.SendMessage("fcrash3", SendMessageOptions.DontRequireReceiver);
            }
        }

        // Example: with avBonusUp false and accelcd 0.2 the board kills; accelcd 0.3 or higher, or
        // avBonusUp true, lets the hero pass.
        if (((other.transform.tag == "board") && (!Makina.avBonusUp && !(Makina.accelcd >= 0.3f))))
        {
            die();
        }

        if ((other.transform.tag == "protector"))
        {
            target.transform.position = collision.res;
        }
    }

    public virtual void die()
    {
        if (!DeadMan.immo)
        {
            (GetComponent(typeof(Collider)) as Collider).enabled = false;
            ScorebabyEX.mscore = 1;
            (anim.GetComponent(typeof(playanimmainhero)) as playanimmainhero).Inact();
            (anim.GetComponent(typeof(playanimmainhero)) as playanimmainhero).enabled = false;
            crashVelocity = ((Rigidbody)(target.GetComponent(typeof(Rigidbody)))).velocity;
            comcol.SetActive(false);
            makifire.SetActive(false);
            // collision.Update sees the changed count on its next frame and sends it to
            // GUIexp2.Self.LiPlu.
            collision.lifes--;
            GUIexp2.Self.living();
            (target.GetComponent(typeof(ScorebabyEX)) as ScorebabyEX).ChangeM();
            // Zeroing these durations ends the running bonuses: shroom's Drain and
            // timebonus.Update clear a bonus's flags on their next unpaused frame once its time is
            // below 0.1, and timebonus then also restores Time.timeScale.
            shroom.durLeft = 0;
            Makina.durationLeft = 0;
            Makina.durLeft = 0;
            shroom.gdurLeft = 0;
            Makina.notdurLeft = 0;
            Magnet.durLeft = 0;
            timebonus.durLeft = 0;
            ((target.GetComponent(typeof(Makina)) as Makina)).enabled = false;
            (target.GetComponent(typeof(ScorebabyEX)) as ScorebabyEX).bDuration = 0;
            shroom.aldurLeft = 0;
            shroom.fdurLeft = 0;
            ((target.GetComponent(typeof(iphone2)) as iphone2)).enabled = false;
            comstuff.SetActive(false);
            mor = true;
            CameraShake.deadly = true;
            CameraShake.Self.Shake();
            CameraShake.shaking = true;
            // collision.Resp turns this low-pass filter off again when the hero respawns.
            if (!((mus.GetComponent(typeof(AudioLowPassFilter)) as AudioLowPassFilter)).enabled)
            {
                ((mus.GetComponent(typeof(AudioLowPassFilter)) as AudioLowPassFilter)).enabled = true;
            }

            (camolo.GetComponent(typeof(camerara)) as camerara).enabled = false;
            var color = boysmat.color;
            color.a = 1f;
            boysmat.color = color;
            DeadMan.walking = true;
            DeadMan.decaytime = 3f;
            Deadman.killRagdoll();
            Deadman.deadvelo();
            return;
        }

        // With DeadMan.immo set, the hero goes back to collision.res with zero velocity and no
        // life is lost.
        target.transform.position = collision.res;
        ((Rigidbody)(target.GetComponent(typeof(Rigidbody)))).velocity = new Vector3(0f, 0f, 0f);
        iphone2.Self.Calib();
    }

    public virtual void Main()
    {
        target = GameObject.Find("man");
    }
}
