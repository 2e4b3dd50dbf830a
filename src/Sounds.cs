/*
 * Plays one-shot sound effects from clips assigned in the inspector, and random music on this
 * object's own AudioSource. Each effect method hands one clip to PlayClipAt at this object's
 * position, using VolumeM.volume3d as volume and VolumeM.overpitch as pitch; calibratesound
 * instead uses the louder of two volumes. Other scripts reach the instance through the static
 * Self. colcol calls the crash methods by name with SendMessage and DontRequireReceiver, so
 * renaming one of them makes that call do nothing, with no compile error.
 */
using System;
using UnityEngine;

[Serializable]
public class Sounds : MonoBehaviour
{
    public AudioClip brocketin;

    public AudioClip brocketloop;

    public AudioClip calibration;

    public AudioClip bcoins;

    public AudioClip bcoinmini;

    public AudioClip benergymini;

    public AudioClip bshroom;

    public AudioClip bcoinbig;

    public AudioClip bslowin;

    public AudioClip bslowout;

    public AudioClip bfog;

    public AudioClip balco;

    public AudioClip bhealth;

    public AudioClip bx2;

    public AudioClip benergyever;

    public AudioClip benergy;

    public AudioClip crash1;

    public AudioClip crash2;

    public AudioClip crash3;

    public AudioClip crash4;

    public AudioClip crashcri;

    public AudioClip crashcri2;

    public AudioClip rocketprogress;

    public bool rock;

    public AudioClip NyanSound1;

    public AudioClip[] myMusic;

    /// <summary>
    /// Set in Awake, so it is null until a Sounds instance has woken; when several exist, the last
    /// one to wake is kept.
    /// </summary>
    [NonSerialized]
    public static Sounds Self;

    public virtual void Awake()
    {
        Self = this;
    }

    /// <summary>
    /// Each call makes its own GameObject with a fresh AudioSource, so overlapping effects play
    /// side by side instead of cutting each other off.
    /// </summary>
    public virtual AudioSource PlayClipAt(AudioClip clip, Vector3 pos, float vol, float pit)
    {
        var tempAudio = new GameObject("TempAudio");
        tempAudio.transform.position = pos;
        var audioSource = tempAudio.AddComponent(typeof(AudioSource)) as AudioSource;
        audioSource.clip = clip;
        audioSource.pitch = pit;
        audioSource.volume = vol;
        audioSource.Play();
        // The temporary object and the AudioSource returned below are destroyed clip.length
        // seconds later, so a caller must not use that source after then; an unassigned clip
        // throws here.
        UnityEngine.Object.Destroy(tempAudio, clip.length);
        return audioSource;
    }

    /// <summary>
    /// Each method from here down plays its one clip through PlayClipAt with the same position,
    /// volume and pitch, except calibratesound; only the clip differs.
    /// </summary>
    public virtual void fcrash1()
    {
        PlayClipAt(crash1, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fcrash2()
    {
        PlayClipAt(crash2, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fcrash3()
    {
        PlayClipAt(crash3, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void calibratesound()
    {
        // Picks the louder of the effect volume and GUIexp2.mvolume: with volume3d 0.2 and mvolume
        // 0.5 it plays at 0.5, and when they are equal the second call runs with the same value.
        if ((VolumeM.volume3d > GUIexp2.mvolume))
        {
            PlayClipAt(calibration, transform.position, VolumeM.volume3d, VolumeM.overpitch);

            return;
        }

        PlayClipAt(calibration, transform.position, GUIexp2.mvolume, VolumeM.overpitch);
    }

    public virtual void fbrocketin()
    {
        PlayClipAt(brocketin, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbcoins()
    {
        PlayClipAt(bcoins, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbcoinmini()
    {
        PlayClipAt(bcoinmini, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbenergymini()
    {
        PlayClipAt(benergymini, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbcoinbig()
    {
        PlayClipAt(bcoinbig, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbhealth()
    {
        PlayClipAt(bhealth, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbx2()
    {
        PlayClipAt(bx2, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void Nyan()
    {
        PlayClipAt(NyanSound1, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbenergy()
    {
        PlayClipAt(benergy, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbshroom()
    {
        PlayClipAt(bshroom, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbslowin()
    {
        PlayClipAt(bslowin, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbenergyever()
    {
        PlayClipAt(benergyever, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbalco()
    {
        PlayClipAt(balco, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbslowout()
    {
        PlayClipAt(bslowout, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    public virtual void fbfog()
    {
        PlayClipAt(bfog, transform.position, VolumeM.volume3d, VolumeM.overpitch);
    }

    /// <summary>
    /// Puts a random clip of myMusic on this object's AudioSource and plays it, as musicmenu does.
    /// </summary>
    public virtual void playRandomMusic()
    {
        ((AudioSource)GetComponent(typeof(AudioSource))).clip = myMusic[UnityEngine.Random.Range(0, myMusic.Length)];
        ((AudioSource)GetComponent(typeof(AudioSource))).Play();
    }

    public virtual void Main()
    {
    }
}
