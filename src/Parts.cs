/*
 * Places pooled track pieces: each of 27 board types owns three prebuilt scene objects. Part moves
 * the next one in that type's rotation to the given position and rotation, activates it and
 * broadcasts Re to it and its children. order holds one cursor per type that cycles 0, 1, 2, so a
 * fourth request of a type reuses the object placed by the first. Awake publishes the instance
 * through Self for callers.
 */
using System;
using UnityEngine;

[Serializable]
public class Parts : MonoBehaviour
{
    public static Parts Self;
    /// <summary>
    /// One cursor per boardtype, indexed by the boardtype itself; every case reads it as the pool
    /// slot and then advances it through 0, 1, 2. Its initial 27 entries cover types 0 to 26; any
    /// other value throws when order is indexed, before the switch body runs.
    /// </summary>
    public int[] order = new int[27];
    /// <summary>
    /// Pool for boardtype 0, reached through the default case; cry2 to cry10 serve types 1 to 9,
    /// one index above the type.
    /// </summary>
    public GameObject[] cry1 = new GameObject[3];
    public GameObject[] cry2 = new GameObject[3];
    public GameObject[] cry3 = new GameObject[3];
    public GameObject[] cry4 = new GameObject[3];
    public GameObject[] cry5 = new GameObject[3];
    public GameObject[] cry6 = new GameObject[3];
    public GameObject[] cry7 = new GameObject[3];
    public GameObject[] cry8 = new GameObject[3];
    public GameObject[] cry9 = new GameObject[3];
    public GameObject[] cry10 = new GameObject[3];

    /// <summary>
    /// Pools for boardtypes 10 to 15, in order doska1 to doska6.
    /// </summary>
    public GameObject[] doska1 = new GameObject[3];
    public GameObject[] doska2 = new GameObject[3];
    public GameObject[] doska3 = new GameObject[3];
    public GameObject[] doska4 = new GameObject[3];
    public GameObject[] doska5 = new GameObject[3];
    public GameObject[] doska6 = new GameObject[3];
    
    /// <summary>
    /// Pools for boardtypes 16 to 25, in order brevno1 to brevno10.
    /// </summary>
    public GameObject[] brevno1 = new GameObject[3];
    public GameObject[] brevno2 = new GameObject[3];
    public GameObject[] brevno3 = new GameObject[3];
    public GameObject[] brevno4 = new GameObject[3];
    public GameObject[] brevno5 = new GameObject[3];
    public GameObject[] brevno6 = new GameObject[3];
    public GameObject[] brevno7 = new GameObject[3];
    public GameObject[] brevno8 = new GameObject[3];
    public GameObject[] brevno9 = new GameObject[3];
    public GameObject[] brevno10 = new GameObject[3];

    /// <summary>
    /// Pool for boardtype 26, the highest case in Part.
    /// </summary>
    public GameObject[] turbo1 = new GameObject[3];
    public void Awake()
    {
        // Assigned in Awake, which for scene objects runs before any Start, so callers working
        // from Start can use Self.
        Self = this;
    }
    /// <summary>
    /// Each case does the same steps on its own pool: set position, set rotation, activate,
    /// broadcast Re, then advance the cursor. Any Re handler therefore already sees the new
    /// placement. For example, with order[12] at 1, a type 12 call places doska3[1] and leaves
    /// order[12] at 2.
    /// </summary>
    public void Part( int boardtype , Vector3 position , Quaternion rotation  )
    {
        switch ( boardtype )
        {
            case 26:
                {
                    // order[26] picks the slot; on the first call that is turbo1[0].
                    turbo1[order[boardtype]].transform.position = position;
                    turbo1[order[boardtype]].transform.rotation = rotation;
                    turbo1[order[boardtype]].SetActive(true);
                    // BroadcastMessage without options requires a receiver; if no component under
                    // the object has Re, Unity logs an error.
                    turbo1[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    // Wraps after slot 2 (0 to 1 to 2 to 0), matching the three-slot pools; every
                    // case repeats this.
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 25 uses brevno10, the last brevno pool; its cursor order[25] is independent of
            // every other type.
            case 25:
                {

                    brevno10[order[boardtype]].transform.position = position;
                    brevno10[order[boardtype]].transform.rotation = rotation;
                    brevno10[order[boardtype]].SetActive(true);
                    brevno10[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 24 uses brevno9; three calls in a row fill slots 0, 1 and 2 and leave order[24]
            // back at 0.
            case 24:
                {

                    brevno9[order[boardtype]].transform.position = position;
                    brevno9[order[boardtype]].transform.rotation = rotation;
                    brevno9[order[boardtype]].SetActive(true);
                    brevno9[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 23 uses brevno8; a call with order[23] at 2 places brevno8[2] and resets the
            // cursor to 0.
            case 23:
                {

                    brevno8[order[boardtype]].transform.position = position;
                    brevno8[order[boardtype]].transform.rotation = rotation;
                    brevno8[order[boardtype]].SetActive(true);
                    brevno8[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 22 uses brevno7 with cursor order[22].
            case 22:
                {

                    brevno7[order[boardtype]].transform.position = position;
                    brevno7[order[boardtype]].transform.rotation = rotation;
                    brevno7[order[boardtype]].SetActive(true);
                    brevno7[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 21 uses brevno6; requests for other types never move this cursor.
            case 21:
                {

                    brevno6[order[boardtype]].transform.position = position;
                    brevno6[order[boardtype]].transform.rotation = rotation;
                    brevno6[order[boardtype]].SetActive(true);
                    brevno6[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 20 uses brevno5 with cursor order[20].
            case 20:
                {

                    brevno5[order[boardtype]].transform.position = position;
                    brevno5[order[boardtype]].transform.rotation = rotation;
                    brevno5[order[boardtype]].SetActive(true);
                    brevno5[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 19 uses brevno4 with cursor order[19].
            case 19:
                {

                    brevno4[order[boardtype]].transform.position = position;
                    brevno4[order[boardtype]].transform.rotation = rotation;
                    brevno4[order[boardtype]].SetActive(true);
                    brevno4[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 18 uses brevno3; a fourth call of this type moves the object that the first
            // call placed.
            case 18:
                {

                    brevno3[order[boardtype]].transform.position = position;
                    brevno3[order[boardtype]].transform.rotation = rotation;
                    brevno3[order[boardtype]].SetActive(true);
                    brevno3[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 17 uses brevno2 with cursor order[17].
            case 17:
                {

                    brevno2[order[boardtype]].transform.position = position;
                    brevno2[order[boardtype]].transform.rotation = rotation;
                    brevno2[order[boardtype]].SetActive(true);
                    brevno2[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 16 uses brevno1, the first brevno pool; types 10 to 15 go to the doska pools.
            case 16:
                {
                    brevno1[order[boardtype]].transform.position = position;
                    brevno1[order[boardtype]].transform.rotation = rotation;
                    brevno1[order[boardtype]].SetActive(true);
                    brevno1[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 15 uses doska6, the last doska pool.
            case 15:
                {
                    doska6[order[boardtype]].transform.position = position;
                    doska6[order[boardtype]].transform.rotation = rotation;
                    doska6[order[boardtype]].SetActive(true);
                    doska6[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 14 uses doska5 with cursor order[14].
            case 14:
                {
                    doska5[order[boardtype]].transform.position = position;
                    doska5[order[boardtype]].transform.rotation = rotation;
                    doska5[order[boardtype]].SetActive(true);
                    doska5[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 13 uses doska4; with order[13] at 0 it places doska4[0] and sets the cursor to
            // 1.
            case 13:
                {
                    doska4[order[boardtype]].transform.position = position;
                    doska4[order[boardtype]].transform.rotation = rotation;
                    doska4[order[boardtype]].SetActive(true);
                    doska4[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 12 uses doska3 with cursor order[12].
            case 12:
                {
                    doska3[order[boardtype]].transform.position = position;
                    doska3[order[boardtype]].transform.rotation = rotation;
                    doska3[order[boardtype]].SetActive(true);
                    doska3[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 11 uses doska2 with cursor order[11].
            case 11:
                {
                    doska2[order[boardtype]].transform.position = position;
                    doska2[order[boardtype]].transform.rotation = rotation;
                    doska2[order[boardtype]].SetActive(true);
                    doska2[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 10 uses doska1; types below 10 go to the cry pools.
            case 10:
                {
                    doska1[order[boardtype]].transform.position = position;
                    doska1[order[boardtype]].transform.rotation = rotation;
                    doska1[order[boardtype]].SetActive(true);
                    doska1[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 9 uses cry10, the last cry pool.
            case 9:
                {
                    cry10[order[boardtype]].transform.position = position;
                    cry10[order[boardtype]].transform.rotation = rotation;
                    cry10[order[boardtype]].SetActive(true);
                    cry10[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 8 uses cry9, one index above the type, as in every cry case.
            case 8:
                {
                    cry9[order[boardtype]].transform.position = position;
                    cry9[order[boardtype]].transform.rotation = rotation;
                    cry9[order[boardtype]].SetActive(true);
                    cry9[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 7 uses cry8 with cursor order[7].
            case 7:
                {
                    cry8[order[boardtype]].transform.position = position;
                    cry8[order[boardtype]].transform.rotation = rotation;
                    cry8[order[boardtype]].SetActive(true);
                    cry8[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 6 uses cry7 with cursor order[6].
            case 6:
                {
                    cry7[order[boardtype]].transform.position = position;
                    cry7[order[boardtype]].transform.rotation = rotation;
                    cry7[order[boardtype]].SetActive(true);
                    cry7[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 5 uses cry6; with order[5] at 1 it places cry6[1] and sets the cursor to 2.
            case 5:
                {
                    cry6[order[boardtype]].transform.position = position;
                    cry6[order[boardtype]].transform.rotation = rotation;
                    cry6[order[boardtype]].SetActive(true);
                    cry6[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 4 uses cry5 with cursor order[4].
            case 4:
                {
                    cry5[order[boardtype]].transform.position = position;
                    cry5[order[boardtype]].transform.rotation = rotation;
                    cry5[order[boardtype]].SetActive(true);
                    cry5[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 3 uses cry4 with cursor order[3].
            case 3:
                {
                    cry4[order[boardtype]].transform.position = position;
                    cry4[order[boardtype]].transform.rotation = rotation;
                    cry4[order[boardtype]].SetActive(true);
                    cry4[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 2 uses cry3 with cursor order[2].
            case 2:
                {
                    cry3[order[boardtype]].transform.position = position;
                    cry3[order[boardtype]].transform.rotation = rotation;
                    cry3[order[boardtype]].SetActive(true);
                    cry3[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Type 1 uses cry2 with cursor order[1].
            case 1:
                {
                    cry2[order[boardtype]].transform.position = position;
                    cry2[order[boardtype]].transform.rotation = rotation;
                    cry2[order[boardtype]].SetActive(true);
                    cry2[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
            // Reached only by type 0, using order[0]; any other unlisted value is outside order's
            // initial 27 entries and has already thrown.
            default:
                {
                    cry1[order[boardtype]].transform.position = position;
                    cry1[order[boardtype]].transform.rotation = rotation;
                    cry1[order[boardtype]].SetActive(true);
                    cry1[order[boardtype]].BroadcastMessage("Re");
                    order[boardtype] = order[boardtype] + 1;
                    if (order[boardtype] > 2) order[boardtype] = 0;
                    break;
                }
        }
    }
    public void Main()
    {
    }
}
