/*
 * Replaces the spawner with at most one pickup. Start rolls once, copies shroom.gbonus into golden
 * to force the coin roll, instantiates the prefab whose range the roll falls in at the spawner's
 * position, and destroys the spawner's own object. Each roll matches exactly one branch, so one
 * Destroy call is made per Start. Main only looks up the hero into target.
 */
using UnityEngine;

/// <summary>
/// Spawner that replaces itself with one random pickup, or with nothing, in Start.
/// </summary>
[System.Serializable]
public class PickupSpawner : MonoBehaviour
{
    /// <summary>
    /// Set only by Main; Start does not read it.
    /// </summary>
    public GameObject target;
    public Transform shroomed;
    public Transform slowmo;
    public Transform life;
    public Transform scorex2;
    public Transform energy;
    public Transform unlimenergy;
    public Transform score1000;
    public Transform speedup;
    public Transform pathofgold;
    public Transform coin;

    /// <summary>
    /// The value of shroom.gbonus when Start ran; a later change to the flag leaves an already
    /// rolled spawner as it was.
    /// </summary>
    public bool golden;
    public int randomNumber = 0;
    public int random = 0;
    public virtual void  Start ()
    {
        golden = shroom.gbonus;
        // The int overload excludes the maximum, so the result is 1 to 99.
        randomNumber = Random.Range (1,100);
        // While shroom.gbonus is set, 17 always yields a coin.
        if(golden){randomNumber = 17;}
        // 23 to 99 spawn nothing: 77 of 99 rolls leave the spot empty.
        if(randomNumber > 22)
        {
           Destroy(this.gameObject);
        }
        // Each item's share of the 99 rolls is the width of its range. For example, 1 gives
        // shroomed, 1 of 99.
        if(randomNumber == 1)
        {
            Instantiate(shroomed, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        if(randomNumber == 2)
        {
            Instantiate(slowmo, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        // 3 or 4 give a life, 2 of 99 rolls.
        if(randomNumber == 3 || randomNumber == 4)
        {
            Instantiate(life, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        // 5 to 7 give scorex2, 3 of 99 rolls, second only to the coin.
        if(randomNumber >= 5 && randomNumber <= 7)
        {
            Instantiate(scorex2, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        if(randomNumber == 8 || randomNumber == 9)
        {
            Instantiate(energy, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        if(randomNumber == 10)
        {
            Instantiate(unlimenergy, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        if(randomNumber == 11 || randomNumber == 12)
        {
            Instantiate(score1000, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        if(randomNumber == 13 || randomNumber == 14)
        {
            Instantiate(speedup, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        // 15 gives pathofgold, 1 of 99 rolls.
        if(randomNumber == 15)
        {
            Instantiate(pathofgold, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
        // 16 to 22 give a coin, 7 of 99 rolls, the most likely item.
        if(randomNumber >= 16 && randomNumber <= 22)
        {
            Instantiate(coin, transform.position, Quaternion.identity);
           Destroy(this.gameObject);
        }
    }

    public virtual void  Main ()
    {
        // This finds the object named "man", the name the hero is given in the run's scene.
        target=GameObject.Find("man");
    }
}
