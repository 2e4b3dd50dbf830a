/*
 * Keeps spawning a downward column of random pieces under a followed object. Each frame, Update
 * compares the next spawn height, lastOne, with the target's y. While that height is no more than
 * 150 units below the target, it instantiates three pieces at x = 0, z = 0 and steps lastOne down
 * 60 units per piece. The prefab set used, a1–a30 or b1–b30, is chosen by baaaby, which is
 * rerolled whenever a frame counter that grows by a random 1 to 4 reaches 1000. Main finds the
 * target by name; it must have run, or target must be set in the Inspector, before Update first
 * reads it.
 */
using System;
using UnityEngine;

[Serializable]
public class DeusEx : MonoBehaviour
{
    /// <summary>
    /// Y coordinate where the next piece is placed. It only ever decreases, by 60 per spawn, so
    /// pieces stack downward 60 units apart from its starting value (the Inspector value, or 0).
    /// </summary>
    public float lastOne;
    /// <summary>
    /// Object whose y position decides whether more pieces are spawned. Update reads
    /// target.transform every frame, so it must be set by then.
    /// </summary>
    public GameObject target;
    /// <summary>
    /// Prefabs of the first set, used while baaaby is 1. Each has an equal 1 in 30 chance per draw,
    /// so all thirty must be assigned. They are placed with a random yaw of 1 to 358 degrees.
    /// </summary>
    public Transform a1;
    public Transform a2;
    public Transform a3;
    public Transform a4;
    public Transform a5;
    public Transform a6;
    public Transform a7;
    public Transform a8;
    public Transform a9;
    public Transform a10;
    public Transform a11;
    public Transform a12;
    public Transform a13;
    public Transform a14;
    public Transform a15;
    public Transform a16;
    public Transform a17;
    public Transform a18;
    public Transform a19;
    public Transform a20;
    public Transform a21;
    public Transform a22;
    public Transform a23;
    public Transform a24;
    public Transform a25;
    public Transform a26;
    public Transform a27;
    public Transform a28;
    public Transform a29;
    public Transform a30;
    /// <summary>
    /// Prefabs of the second set, used while baaaby is 2. Each is also drawn 1 in 30, but is placed
    /// flipped 180 degrees about z and turned to a multiple of 72 degrees about y.
    /// </summary>
    public Transform b1;
    public Transform b2;
    public Transform b3;
    public Transform b4;
    public Transform b5;
    public Transform b6;
    public Transform b7;
    public Transform b8;
    public Transform b9;
    public Transform b10;
    public Transform b11;
    public Transform b12;
    public Transform b13;
    public Transform b14;
    public Transform b15;
    public Transform b16;
    public Transform b17;
    public Transform b18;
    public Transform b19;
    public Transform b20;
    public Transform b21;
    public Transform b22;
    public Transform b23;
    public Transform b24;
    public Transform b25;
    public Transform b26;
    public Transform b27;
    public Transform b28;
    public Transform b29;
    public Transform b30;
    /// <summary>
    /// Height of lastOne relative to the target's y, rewritten at the start of each Update. It is
    /// negative when the next spawn point lies below the target.
    /// </summary>
    public float dist;
    /// <summary>
    /// Latest draw from 1 to 30, picking which prefab of the active set is spawned. Its starting
    /// value is always overwritten before it is read.
    /// </summary>
    public int randomNumber = 1;
    /// <summary>
    /// Frame counter that gains 1 to 4 on every Update and resets to 0 at 1000, so a set switch is
    /// considered every 250 to 1000 frames.
    /// </summary>
    public int notSoRandomBabyyyy;
    /// <summary>
    /// Selects the active prefab set: 1 for a1–a30, 2 for b1–b30. Update only ever assigns it 1 or
    /// 2, so each loop pass matches exactly one branch.
    /// </summary>
    public int baaaby = 1;

    /// <summary>
    /// Runs once per frame. It advances the set-switch counter, then places three pieces if the
    /// next spawn point is close enough to the target. The counter advances even on frames that
    /// spawn nothing.
    /// </summary>
    public virtual void Update()
    {
        // dist ends up as lastOne minus the target's y. For example, lastOne = -120 with the
        // target at y = 10 gives -130, which still allows spawning.
        dist = lastOne;
        dist -= target.transform.position.y;
        // UnityEngine.Random.Range with int arguments excludes the upper bound, so each frame adds
        // 1, 2, 3 or 4.
        notSoRandomBabyyyy += UnityEngine.Random.Range(1, 5);
        // Because the test is >=, an overshoot such as 998 + 4 = 1002 still triggers; the reset to
        // 0 drops the surplus.
        if (notSoRandomBabyyyy >= 1000)
        {
            // Range(1, 3) yields 1 or 2 with equal chance, so the set may stay the same after a
            // reroll.
            baaaby = UnityEngine.Random.Range(1, 3);
            // Resetting after the reroll restarts the 250-to-1000-frame wait before the next one.
            notSoRandomBabyyyy = 0;
        }

        // Spawning happens only while dist >= -150, meaning lastOne is at most 150 units below the
        // target. The test runs once per frame, before the loop, so the three pieces can carry
        // lastOne up to 180 below that limit. With the target at 0 and lastOne at -150, pieces go
        // to -150, -210 and -270, leaving lastOne at -330. Spawning then halts until the target
        // reaches y = -180 or lower.
        if (!(dist < -150))
        {
            // Three spawns per qualifying frame. Each pass draws a fresh randomNumber, and exactly
            // one of the sixty checks below matches it, so every pass places one piece and lowers
            // lastOne by 60.
            for (int i = 0; i < 3; i++)
            {
                // Integer Range excludes 31, giving 1 to 30: one value per prefab in the active
                // set.
                randomNumber = UnityEngine.Random.Range(1, 31);
                // Both conditions are needed, since randomNumber picks the slot and baaaby picks
                // the set. While baaaby is 2, none of the thirty a-checks can match.
                if (randomNumber == 1 && baaaby == 1)
                {
                    // The clone goes on the vertical axis at the current lastOne, with a random
                    // yaw. Integer Range(1, 359) gives whole degrees from 1 to 358.
                    UnityEngine.Object.Instantiate(a1, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    // Stepping down after each spawn keeps the next piece 60 units below this one.
                    // Later checks in the same pass cannot match again, because randomNumber and
                    // baaaby are unchanged.
                    lastOne -= 60f;
                }

                if (randomNumber == 2 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a2, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 3 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a3, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 4 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a4, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 5 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a5, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 6 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a6, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 7 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a7, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 8 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a8, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 9 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a9, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 10 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a10, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 11 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a11, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 12 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a12, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 13 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a13, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 14 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a14, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 15 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a15, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 16 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a16, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 17 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a17, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 18 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a18, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 19 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a19, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 20 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a20, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 21 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a21, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 22 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a22, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 23 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a23, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 24 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a24, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 25 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a25, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 26 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a26, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 27 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a27, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 28 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a28, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                if (randomNumber == 29 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a29, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                // Last of the first set. The checks below mirror these with the same numbers 1 to
                // 30, but they need baaaby to be 2.
                if (randomNumber == 30 && baaaby == 1)
                {
                    UnityEngine.Object.Instantiate(a30, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 359), 0f));
                    lastOne -= 60f;
                }

                // First of the second set, reached only after a counter reroll has set baaaby to
                // 2.
                if (randomNumber == 1 && baaaby == 2)
                {
                    // Yaw is Range(1, 6) * 72, which is one of 72, 144, 216, 288 or 360 degrees.
                    // Since 360 looks the same as 0, this gives five evenly spaced turns, and the
                    // 180 about z turns the piece upside down.
                    UnityEngine.Object.Instantiate(b1, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    // Same 60-unit step as the first set, so spacing does not change when baaaby
                    // switches.
                    lastOne -= 60f;
                }

                if (randomNumber == 2 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b2, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 3 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b3, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 4 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b4, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 5 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b5, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 6 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b6, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 7 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b7, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 8 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b8, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 9 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b9, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 10 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b10, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 11 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b11, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 12 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b12, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 13 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b13, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 14 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b14, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 15 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b15, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 16 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b16, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 17 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b17, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 18 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b18, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 19 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b19, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 20 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b20, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 21 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b21, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 22 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b22, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 23 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b23, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 24 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b24, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 25 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b25, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 26 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b26, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 27 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b27, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 28 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b28, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                if (randomNumber == 29 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b29, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }

                // Last of the sixty checks. With randomNumber 30 and baaaby 2, this is the only
                // branch taken in the pass.
                if (randomNumber == 30 && baaaby == 2)
                {
                    UnityEngine.Object.Instantiate(b30, new Vector3(0f, lastOne, 0f), Quaternion.Euler(0f, UnityEngine.Random.Range(1, 6) * 72, 180f));
                    lastOne -= 60f;
                }
            }
        }
    }

    /// <summary>
    /// Looks up an active GameObject named "man" and stores it in target; GameObject.Find returns
    /// null when no such active object exists. Update reads target.transform every frame, so this
    /// must find it, or target must be set in the Inspector, before the first Update.
    /// </summary>
    public virtual void Main() => target = GameObject.Find("man");
}
