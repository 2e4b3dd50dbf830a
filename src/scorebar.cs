/*
 * Draws a vertical score bar out of many small pixel objects and fills it as the score rises.
 * Start lays a background column of size pixels whose colored bands are proportional to the ten
 * scores in collision. It also spawns a stock of highlight pixels parked at y 100 and records the
 * band boundaries in length. Each frame, Update calls Advance, which scales ScorebabyEX.score onto
 * the bar and moves highlight pixels from the tail of pixels into cupixels, stacking them downward
 * from hei. When the score passes collision.arr[top], top is decremented and Renew clears the
 * filled column so it restarts from the top; Toppin places one n marker according to top.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class scorebar : MonoBehaviour
{
    /// <summary>
    /// Markers n1 to n11 are positioned by Toppin: for a given value of top, one sits at hei - 0.76
    /// and the markers it touches beside it are moved to y 100.
    /// </summary>
    public UnityEngine.GameObject n1;

    public UnityEngine.GameObject n2;

    public UnityEngine.GameObject n3;

    public UnityEngine.GameObject n4;

    public UnityEngine.GameObject n5;

    public UnityEngine.GameObject n6;

    public UnityEngine.GameObject n7;

    public UnityEngine.GameObject n8;

    public UnityEngine.GameObject n9;

    public UnityEngine.GameObject n10;

    public UnityEngine.GameObject n11;

    public int curusi = 10;

    public UnityEngine.GameObject[] usis = new UnityEngine.GameObject[11];

    /// <summary>
    /// Running cumulative pixel total during Start; after the last band it equals size.
    /// </summary>
    public float prev;

    /// <summary>
    /// Highlight pixels currently placed on the bar, in placement order; its length is the filled
    /// count that Advance compares with curpos.
    /// </summary>
    public UnityScript.Lang.Array cupixels = new UnityScript.Lang.Array();

    /// <summary>
    /// Cumulative pixel count from the bar top to the bottom of each band: index 9 for the top10
    /// band down to index 0, which always ends as size. Start also uses each entry as the number of
    /// copies of the matching topNon prefab to spawn.
    /// </summary>
    public int[] length = new int[10];

    /// <summary>
    /// Filled height in pixels: the score scaled by size / collision.top1, then truncated.
    /// </summary>
    public int curpos;

    /// <summary>
    /// Every spawned pixel: background pixels first, then the highlight stock ordered top1on
    /// through top10on, so Advance, taking from the tail, uses top10on copies first.
    /// </summary>
    public System.Collections.ArrayList pixels;

    /// <summary>
    /// Bar height in pixels; a score equal to collision.top1 fills it.
    /// </summary>
    public float size = 200f;

    /// <summary>
    /// Vertical world step between neighboring pixels, so 200 pixels span 8 units.
    /// </summary>
    public float pixelsize = 0.04f;

    /// <summary>
    /// Slot index below hei for the next pixel; Start counts background pixels with it and then
    /// resets it, and Advance and Renew reuse it for the filled column.
    /// </summary>
    public int count;

    /// <summary>
    /// Offsets subtracted from half the screen size (GUIexp2.RH and RW) before scaling by 0.01 to
    /// get hei and wei.
    /// </summary>
    public float h = 45;

    public float w = 95;

    /// <summary>
    /// World y of the bar top and x of the bar, computed once in Start.
    /// </summary>
    public float hei;

    public float wei;

    /// <summary>
    /// Background band prefabs; top10 is drawn nearest the bar top and top1 fills the rest down to
    /// size.
    /// </summary>
    public UnityEngine.GameObject top1;

    public UnityEngine.GameObject top2;

    public UnityEngine.GameObject top3;

    public UnityEngine.GameObject top4;

    public UnityEngine.GameObject top5;

    public UnityEngine.GameObject top6;

    public UnityEngine.GameObject top7;

    public UnityEngine.GameObject top8;

    public UnityEngine.GameObject top9;

    public UnityEngine.GameObject top10;

    public UnityEngine.GameObject top11;

    /// <summary>
    /// Highlight prefabs; Start spawns length[k] copies of each off screen for Advance to move into
    /// place.
    /// </summary>
    public UnityEngine.GameObject top1on;

    public UnityEngine.GameObject top2on;

    public UnityEngine.GameObject top3on;

    public UnityEngine.GameObject top4on;

    public UnityEngine.GameObject top5on;

    public UnityEngine.GameObject top6on;

    public UnityEngine.GameObject top7on;

    public UnityEngine.GameObject top8on;

    public UnityEngine.GameObject top9on;

    public UnityEngine.GameObject top10on;

    public UnityEngine.GameObject newpix;

    /// <summary>
    /// Shared loop counter, reused by Start and Advance.
    /// </summary>
    public int i;

    /// <summary>
    /// Index of the tail of pixels during Advance.
    /// </summary>
    public int pilei;

    public int cupilei;

    /// <summary>
    /// Index into collision.arr of the next score to beat; starts at 9 and is decremented by
    /// Advance each time ScorebabyEX.score exceeds that entry. Toppin handles values 9 down to -1.
    /// </summary>
    public int top = 9;

    /// <summary>
    /// Holds collision.arr[top], unboxed to int in Advance.
    /// </summary>
    public int topscore;

    /// <summary>
    /// Shows the marker for the current top at hei - 0.76. With top 9 it also moves n2 to n10 to y
    /// 100; every other case moves only the markers it touches beside the shown one.
    /// </summary>
    public virtual void Toppin()
    {
        if (top == 9)
        {
            n1.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n2.transform.position = new Vector3(wei, 100, 2);
            n3.transform.position = new Vector3(wei, 100, 2);
            n4.transform.position = new Vector3(wei, 100, 2);
            n5.transform.position = new Vector3(wei, 100, 2);
            n6.transform.position = new Vector3(wei, 100, 2);
            n7.transform.position = new Vector3(wei, 100, 2);
            n8.transform.position = new Vector3(wei, 100, 2);
            n9.transform.position = new Vector3(wei, 100, 2);
            n10.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 8)
        {
            n1.transform.position = new Vector3(wei, 100, 2);
            n2.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n3.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 7)
        {
            n2.transform.position = new Vector3(wei, 100, 2);
            n3.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n4.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 6)
        {
            n3.transform.position = new Vector3(wei, 100, 2);
            n4.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n5.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 5)
        {
            n4.transform.position = new Vector3(wei, 100, 2);
            n5.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n6.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 4)
        {
            n5.transform.position = new Vector3(wei, 100, 2);
            n6.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n7.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 3)
        {
            n6.transform.position = new Vector3(wei, 100, 2);
            n7.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n8.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 2)
        {
            n7.transform.position = new Vector3(wei, 100, 2);
            n8.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n9.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 1)
        {
            n8.transform.position = new Vector3(wei, 100, 2);
            n9.transform.position = new Vector3(wei, hei - 0.76f, 2);
            n10.transform.position = new Vector3(wei, 100, 2);
        }

        if (top == 0)
        {
            n9.transform.position = new Vector3(wei, 100, 2);
            n10.transform.position = new Vector3(wei, hei - 0.76f, 2);
        }

        if (top == -1)
        {
            n10.transform.position = new Vector3(wei, 100, 2);
            n11.transform.position = new Vector3(wei, hei - 0.76f, 2);
        }
    }

    public virtual void Usi()
    {
    }

    public virtual void Start()
    {
        pixels = new System.Collections.ArrayList();
        // Example: with RH 768 and h 45, hei = 64 + (384 - 45) * 0.01 = 67.39; wei has the same
        // form negated, so the bar lies left of x 0 when RW / 2 exceeds w.
        hei = 64 + (GUIexp2.RH / 2 - h) * 0.01f;
        wei = (GUIexp2.RW / 2 - w) * -0.01f;

        // Each band length is the cumulative scaled score minus prev. Example: top1 1000, top10
        // 100, top9 250 and size 200 give 20 top10 pixels (length[9] 20), then 50 - 20 = 30 top9
        // pixels (length[8] 50). A negative difference spawns nothing but still lowers prev.
        i = (int) (collision.top10 * size / collision.top1);
        prev = i;
        length[9] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            // Pixels stack downward: slot count sits count * pixelsize below hei, at z 2.
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top10, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top9 * size / collision.top1 - prev);
        prev += i;
        length[8] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top9, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top8 * size / collision.top1 - prev);
        prev += i;
        length[7] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top8, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top7 * size / collision.top1 - prev);
        prev += i;
        length[6] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top7, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top6 * size / collision.top1 - prev);
        prev += i;
        length[5] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top6, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top5 * size / collision.top1 - prev);
        prev += i;
        length[4] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top5, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top4 * size / collision.top1 - prev);
        prev += i;
        length[3] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top4, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top3 * size / collision.top1 - prev);
        prev += i;
        length[2] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top3, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        i = (int) (collision.top2 * size / collision.top1 - prev);
        prev += i;
        length[1] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top2, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        // The top1 band takes whatever remains, so prev and length[0] always end as exactly size.
        i = (int) (size - prev);
        prev += i;
        length[0] = (int) prev;
        for (; i > 0; i--)
        {
            count++;
            newpix = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(top1, new Vector3(wei, hei - count * pixelsize, 2), Quaternion.identity);
            pixels.Add(newpix.gameObject);
        }

        // Highlight stock is spawned at y 100, z 1, with length[k] copies per prefab; it is added
        // after the background so the tail holds the top10on copies.
        for (i = length[0]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top1on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[1]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top2on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[2]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top3on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[3]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top4on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[4]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top5on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[5]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top6on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[6]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top7on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[7]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top8on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[8]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top9on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        for (i = length[9]; i > 0; i--)
        {
            newpix = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(top10on, new Vector3(0, 100, 1), Quaternion.identity));
            pixels.Add(newpix.gameObject);
        }

        // Reset so Advance starts filling at the bar top.
        count = 0;
    }

    /// <summary>
    /// Compares the unrounded scaled score with the truncated curpos, so a fractional ratio keeps
    /// this branch running every frame. The loop then adds nothing once cupixels matches curpos.
    /// Example: score 300, top1 1000 and size 200 give curpos 60; with 50 pixels placed, ten more
    /// are moved.
    /// </summary>
    public virtual void Advance()
    {
        if (ScorebabyEX.score * size / collision.top1 != curpos)
        {
            // Passing this entry decrements top and clears the filled column through Renew before
            // refilling.
            topscore = RuntimeServices.UnboxInt32(collision.arr[top]);
            if (ScorebabyEX.score > topscore)
            {
                top--;
                Renew();
            }

            pilei = pixels.Count - 1;
            cupilei = cupixels.length;
            curpos = (int) (ScorebabyEX.score * size / collision.top1);
            // After Renew, cupixels is empty and count is 0, so the whole curpos height is rebuilt
            // from the bar top out of the pixels still left in the stock.
            for (i = curpos - cupixels.length; i > 0; i--)
            {
                newpix = ((UnityEngine.GameObject) (RuntimeServices.Coerce(pixels[pilei], typeof(UnityEngine.GameObject))));
                // z 0.9 is a smaller depth than the background's 2.
                newpix.transform.position = new Vector3(wei, hei - count * pixelsize, 0.9f);
                count++;
                cupixels.Add(pixels[pilei]);
                cupilei++;
                // Removing from the tail keeps pilei valid as it steps down.
                pixels.RemoveAt(pilei);
                pilei--;
            }
        }
    }

    /// <summary>
    /// Destroys every placed highlight pixel from last to first; Pop drops the last element,
    /// matching index. Destroyed pixels are not returned to pixels, and count returns to 0 so the
    /// next fill starts at hei.
    /// </summary>
    public virtual void Renew()
    {
        for (int index = cupixels.length - 1; index >= 0; index--)
        {
            var o = ((UnityEngine.Object) (RuntimeServices.Coerce(cupixels[index], typeof(UnityEngine.Object))));
            UnityEngine.Object.Destroy(o);
            cupixels.Pop();
        }

        count = 0;
    }

    /// <summary>
    /// Runs Advance once per frame.
    /// </summary>
    public virtual void Update()
    {
        Advance();
    }

    public virtual void Main()
    {
    }
}
