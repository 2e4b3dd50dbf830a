/*
 * Draws a vertical bar made of stacked segment objects, with 198 slots for each of 11 "on" prefabs
 * and 10 "off" prefabs, all parented to a pivot object. Start or Resizer instantiates the segments
 * and then calls Re, which resets the bar. Re lays the "off" segments out as background bands
 * whose heights come from collision.top10 through collision.top1, each scaled to the bar's length.
 * Each frame, Update moves a marker and the fill position curpos toward ScorebabyEX.score scaled
 * the same way, and it lights "on" segments of the tier picked by the static top. That tier steps
 * down from 9 toward -1 as the score passes entries of collision.arr. The arrays exist only after
 * Start or Resizer has run, so Re and Update depend on one of them running first.
 */
using System;

[System.Serializable]
public class scorebar2 : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Slot count for each segment array, forced to 198 by Start, Resize and Resizer, so the
	/// inspector value of 100 is overwritten. Every loop over the segment arrays is bounded by it,
	/// so it must match their allocated length.
	/// </summary>
	public int size = 100;
	/// <summary>
	/// World y of the pivot, captured when the segments are built; slot 0 of each tier sits at this
	/// height.
	/// </summary>
	public float hei;
	/// <summary>
	/// World x of the pivot, captured with hei; every segment and the marker share this x.
	/// </summary>
	public float wei;
	/// <summary>
	/// Spacing between slots. Positions are computed as hei - i * pixelsize, so this negative value
	/// stacks slots upward: slot 10 sits 0.4 units above hei, and slot 197 sits 7.88 units above.
	/// </summary>
	float pixelsize = -0.04f;
	/// <summary>
	/// Index of the last slot, recomputed as size - 1 whenever the arrays are reallocated.
	/// </summary>
	public int leng;
	/// <summary>
	/// Eleven objects indexed like topnumber; Topping leaves only index top + 1 active.
	/// </summary>
	public UnityEngine.GameObject[] uobj = new UnityEngine.GameObject[11];
	public float h = 145f;
	public float w = 95f;
	/// <summary>
	/// Running slot cursor in Re, shared across its band loops so that each band starts where the
	/// previous one ended.
	/// </summary>
	public int count;
	/// <summary>
	/// Tier seen on the previous filling frame; Update compares it with top to detect a rank change
	/// and clear the lit segments.
	/// </summary>
	int oldtop;
	
	/// <summary>
	/// Indices 0 to 10 are fill cursors for the "on" tiers: tier ptop(k+1)on uses pspace[k] and
	/// lights slots from there up to curpos. Indices 11 to 20 hold the scaled heights of
	/// collision.top1 to collision.top10, which Re computes and uses to lay out the "off" bands.
	/// </summary>
	int[] pspace = new int[21];
	/// <summary>
	/// Current tier, shared by every scorebar2 instance because it is static. Values from -1 to 9
	/// select topnumber and uobj index top + 1 and the "on" array ptop(top+2)on. Re sets it to 9
	/// before Topping first reads it in this script.
	/// </summary>
	[System.NonSerialized]
	static public int top = 10;
	/// <summary>
	/// Shows exactly one entry of topnumber and one of uobj and hides the other ten of each. top
	/// must be between -1 and 9 so that top + 1 stays inside the 11-element arrays.
	/// </summary>
	public virtual void Topping() {
		int shown = top + 1;
		for (int i = 0; i < 11; i++) {
			// Hides all eleven first, so the object shown for the previous tier does not stay
			// visible.
			topnumber[i].SetActive(false);
			uobj[i].SetActive(false);
		}
		topnumber[shown].SetActive(true);
		uobj[shown].SetActive(true);
	}
	
	/// <summary>
	/// Runtime-built "on" segment rows, one per tier, each holding size instances of the matching
	/// topNon prefab. Update lights them progressively.
	/// </summary>
	private UnityEngine.GameObject[] ptop1on;
	private UnityEngine.GameObject[] ptop2on;
	private UnityEngine.GameObject[] ptop3on;
	private UnityEngine.GameObject[] ptop4on;
	private UnityEngine.GameObject[] ptop5on;
	private UnityEngine.GameObject[] ptop6on;
	private UnityEngine.GameObject[] ptop7on;
	private UnityEngine.GameObject[] ptop8on;
	private UnityEngine.GameObject[] ptop9on;
	private UnityEngine.GameObject[] ptop10on;
	private UnityEngine.GameObject[] ptop11on;
	/// <summary>
	/// Runtime-built "off" background rows, one per rank band, filled from the topNoff prefabs; Re
	/// activates a contiguous run of each.
	/// </summary>
	public UnityEngine.GameObject[] ptop1off;
	public UnityEngine.GameObject[] ptop2off;
	public UnityEngine.GameObject[] ptop3off;
	public UnityEngine.GameObject[] ptop4off;
	public UnityEngine.GameObject[] ptop5off;
	public UnityEngine.GameObject[] ptop6off;
	public UnityEngine.GameObject[] ptop7off;
	public UnityEngine.GameObject[] ptop8off;
	public UnityEngine.GameObject[] ptop9off;
	public UnityEngine.GameObject[] ptop10off;
	/// <summary>
	/// Prefabs cloned into the ptopNon rows, at z = 1.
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
	public UnityEngine.GameObject top11on;
	public int j;
	/// <summary>
	/// Prefabs cloned into the ptopNoff rows, at z = 1.5, so at the same height they sit at a
	/// different depth from the "on" segments.
	/// </summary>
	public UnityEngine.GameObject top1off;
	public UnityEngine.GameObject top2off;
	public UnityEngine.GameObject top3off;
	public UnityEngine.GameObject top4off;
	public UnityEngine.GameObject top5off;
	public UnityEngine.GameObject top6off;
	public UnityEngine.GameObject top7off;
	public UnityEngine.GameObject top8off;
	public UnityEngine.GameObject top9off;
	public UnityEngine.GameObject top10off;
	/// <summary>
	/// Allocates the 21 rows, clones one segment per slot per row along a vertical line above the
	/// pivot, and then calls Re so that every segment starts hidden and the bands are drawn.
	/// </summary>
	public virtual void Start() {
		size = 198;
		ptop1on = new UnityEngine.GameObject[this.size];
		ptop2on = new UnityEngine.GameObject[this.size];
		ptop3on = new UnityEngine.GameObject[this.size];
		ptop4on = new UnityEngine.GameObject[this.size];
		ptop5on = new UnityEngine.GameObject[this.size];
		ptop6on = new UnityEngine.GameObject[this.size];
		ptop7on = new UnityEngine.GameObject[this.size];
		ptop8on = new UnityEngine.GameObject[this.size];
		ptop9on = new UnityEngine.GameObject[this.size];
		ptop10on = new UnityEngine.GameObject[this.size];
		ptop11on = new UnityEngine.GameObject[this.size];
		ptop1off = new UnityEngine.GameObject[this.size];
		ptop2off = new UnityEngine.GameObject[this.size];
		ptop3off = new UnityEngine.GameObject[this.size];
		ptop4off = new UnityEngine.GameObject[this.size];
		ptop5off = new UnityEngine.GameObject[this.size];
		ptop6off = new UnityEngine.GameObject[this.size];
		ptop7off = new UnityEngine.GameObject[this.size];
		ptop8off = new UnityEngine.GameObject[this.size];
		ptop9off = new UnityEngine.GameObject[this.size];
		ptop10off = new UnityEngine.GameObject[this.size];
		leng = this.size - 1;
		// The pivot's position is read once here. Moving the pivot later moves the parented
		// segments but leaves hei and wei, and therefore the marker placed in Update, at the old
		// spot until Resize or Resizer runs again.
		hei = pivot.transform.position.y;
		wei = pivot.transform.position.x;
		int i;
		// Each pass builds one slot across all 21 rows, so slot i of every tier shares the same
		// height.
		for (i = 0; i < size; i++) {
			// Clones at the slot's world position with identity rotation; the rotation is replaced
			// on the next line.
			ptop1on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			// Turns the clone 180 degrees about Y.
			ptop1on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			// Assigning transform.parent keeps the world position just set, so each segment stays
			// at its slot while following the pivot afterwards.
			ptop1on[i].transform.parent = pivot.transform;
			ptop2on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop2on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2on[i].transform.parent = pivot.transform;
			ptop3on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop3on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3on[i].transform.parent = pivot.transform;
			ptop4on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop4on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4on[i].transform.parent = pivot.transform;
			ptop5on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop5on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5on[i].transform.parent = pivot.transform;
			ptop6on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop6on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6on[i].transform.parent = pivot.transform;
			ptop7on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop7on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7on[i].transform.parent = pivot.transform;
			ptop8on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop8on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8on[i].transform.parent = pivot.transform;
			ptop9on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop9on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9on[i].transform.parent = pivot.transform;
			ptop10on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop10on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10on[i].transform.parent = pivot.transform;
			ptop11on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top11on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop11on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop11on[i].transform.parent = pivot.transform;
			// "Off" clones are placed at z = 1.5 instead of 1.
			ptop1off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop1off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop1off[i].transform.parent = pivot.transform;
			ptop2off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop2off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2off[i].transform.parent = pivot.transform;
			ptop3off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop3off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3off[i].transform.parent = pivot.transform;
			ptop4off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop4off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4off[i].transform.parent = pivot.transform;
			ptop5off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop5off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5off[i].transform.parent = pivot.transform;
			ptop6off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop6off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6off[i].transform.parent = pivot.transform;
			ptop7off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop7off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7off[i].transform.parent = pivot.transform;
			ptop8off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop8off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8off[i].transform.parent = pivot.transform;
			ptop9off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop9off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9off[i].transform.parent = pivot.transform;
			ptop10off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop10off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10off[i].transform.parent = pivot.transform;
		}
		// Must follow construction, because Re calls SetActive on every slot of every row.
		Re();
	}
	
	/// <summary>
	/// Fill height in slots, between 0 and size. Update raises it by one per frame toward the
	/// scaled score, and Re resets it to 0.
	/// </summary>
	public int curpos = 0;
	/// <summary>
	/// Marker object that Update moves to the slot at curpos, at z = 0.7.
	/// </summary>
	public UnityEngine.GameObject usi;
	/// <summary>
	/// Instantiates a full set of segments into the arrays that Start allocated, at the pivot's
	/// current position, destroying the segments they held. It does not call Re, so the new
	/// segments keep their prefab active state until Re runs.
	/// </summary>
	public virtual void Resize() {
		// Kept at 198 so the loop below matches the 198-slot arrays allocated by Start; a larger
		// value would index past them.
		size = 198;
		hei = pivot.transform.position.y;
		wei = pivot.transform.position.x;
		int i;
		// Iterates each row by its own Length, so every slot is destroyed regardless of size.
		// Destroy is deferred by Unity, and the slots are overwritten with new clones below.
		foreach (UnityEngine.GameObject[] segments in new UnityEngine.GameObject[][] { ptop1on, ptop2on, ptop3on, ptop4on, ptop5on, ptop6on, ptop7on, ptop8on, ptop9on, ptop10on, ptop11on, ptop1off, ptop2off, ptop3off, ptop4off, ptop5off, ptop6off, ptop7off, ptop8off, ptop9off, ptop10off })
			for (i = 0; i < segments.Length; i++) UnityEngine.Object.Destroy(segments[i]);
		for (i = 0; i < size; i++) {
			ptop1on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop1on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop1on[i].transform.parent = pivot.transform;
			ptop2on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop2on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2on[i].transform.parent = pivot.transform;
			ptop3on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop3on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3on[i].transform.parent = pivot.transform;
			ptop4on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop4on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4on[i].transform.parent = pivot.transform;
			ptop5on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop5on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5on[i].transform.parent = pivot.transform;
			ptop6on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop6on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6on[i].transform.parent = pivot.transform;
			ptop7on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop7on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7on[i].transform.parent = pivot.transform;
			ptop8on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop8on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8on[i].transform.parent = pivot.transform;
			ptop9on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop9on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9on[i].transform.parent = pivot.transform;
			ptop10on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop10on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10on[i].transform.parent = pivot.transform;
			ptop11on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top11on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop11on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop11on[i].transform.parent = pivot.transform;
			ptop1off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop1off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop1off[i].transform.parent = pivot.transform;
			ptop2off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop2off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2off[i].transform.parent = pivot.transform;
			ptop3off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop3off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3off[i].transform.parent = pivot.transform;
			ptop4off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop4off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4off[i].transform.parent = pivot.transform;
			ptop5off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop5off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5off[i].transform.parent = pivot.transform;
			ptop6off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop6off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6off[i].transform.parent = pivot.transform;
			ptop7off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop7off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7off[i].transform.parent = pivot.transform;
			ptop8off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop8off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8off[i].transform.parent = pivot.transform;
			ptop9off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop9off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9off[i].transform.parent = pivot.transform;
			ptop10off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop10off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10off[i].transform.parent = pivot.transform;
		}
	}
	
	/// <summary>
	/// Destroys the current segments, allocates fresh rows, recaptures the pivot position, rebuilds
	/// every slot and calls Re. Unlike Resize, it also recomputes leng and resets the bar, so the
	/// new segments start hidden and the bands are redrawn.
	/// </summary>
	public virtual void Resizer() {
		int i = 0;
		// Uses size before it is reset below, so the destroy loop covers the slot count of the
		// rows being discarded.
		for (; i < size; i++) {
			UnityEngine.Object.Destroy(ptop1on[i]);
			UnityEngine.Object.Destroy(ptop2on[i]);
			UnityEngine.Object.Destroy(ptop3on[i]);
			UnityEngine.Object.Destroy(ptop4on[i]);
			UnityEngine.Object.Destroy(ptop5on[i]);
			UnityEngine.Object.Destroy(ptop6on[i]);
			UnityEngine.Object.Destroy(ptop7on[i]);
			UnityEngine.Object.Destroy(ptop8on[i]);
			UnityEngine.Object.Destroy(ptop9on[i]);
			UnityEngine.Object.Destroy(ptop10on[i]);
			UnityEngine.Object.Destroy(ptop11on[i]);
			UnityEngine.Object.Destroy(ptop1off[i]);
			UnityEngine.Object.Destroy(ptop2off[i]);
			UnityEngine.Object.Destroy(ptop3off[i]);
			UnityEngine.Object.Destroy(ptop4off[i]);
			UnityEngine.Object.Destroy(ptop5off[i]);
			UnityEngine.Object.Destroy(ptop6off[i]);
			UnityEngine.Object.Destroy(ptop7off[i]);
			UnityEngine.Object.Destroy(ptop8off[i]);
			UnityEngine.Object.Destroy(ptop9off[i]);
			UnityEngine.Object.Destroy(ptop10off[i]);
		}
		// The rows are reallocated at this size, so every later loop bounded by size stays in
		// range.
		size = 198;
		ptop1on = new UnityEngine.GameObject[this.size];
		ptop2on = new UnityEngine.GameObject[this.size];
		ptop3on = new UnityEngine.GameObject[this.size];
		ptop4on = new UnityEngine.GameObject[this.size];
		ptop5on = new UnityEngine.GameObject[this.size];
		ptop6on = new UnityEngine.GameObject[this.size];
		ptop7on = new UnityEngine.GameObject[this.size];
		ptop8on = new UnityEngine.GameObject[this.size];
		ptop9on = new UnityEngine.GameObject[this.size];
		ptop10on = new UnityEngine.GameObject[this.size];
		ptop11on = new UnityEngine.GameObject[this.size];
		ptop1off = new UnityEngine.GameObject[this.size];
		ptop2off = new UnityEngine.GameObject[this.size];
		ptop3off = new UnityEngine.GameObject[this.size];
		ptop4off = new UnityEngine.GameObject[this.size];
		ptop5off = new UnityEngine.GameObject[this.size];
		ptop6off = new UnityEngine.GameObject[this.size];
		ptop7off = new UnityEngine.GameObject[this.size];
		ptop8off = new UnityEngine.GameObject[this.size];
		ptop9off = new UnityEngine.GameObject[this.size];
		ptop10off = new UnityEngine.GameObject[this.size];
		leng = this.size - 1;
		hei = pivot.transform.position.y;
		wei = pivot.transform.position.x;
		for (i = 0; i < size; i++) {
			ptop1on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop1on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop1on[i].transform.parent = pivot.transform;
			ptop2on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop2on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2on[i].transform.parent = pivot.transform;
			ptop3on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop3on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3on[i].transform.parent = pivot.transform;
			ptop4on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop4on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4on[i].transform.parent = pivot.transform;
			ptop5on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop5on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5on[i].transform.parent = pivot.transform;
			ptop6on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop6on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6on[i].transform.parent = pivot.transform;
			ptop7on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop7on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7on[i].transform.parent = pivot.transform;
			ptop8on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop8on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8on[i].transform.parent = pivot.transform;
			ptop9on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop9on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9on[i].transform.parent = pivot.transform;
			ptop10on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop10on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10on[i].transform.parent = pivot.transform;
			ptop11on[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top11on, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1f), UnityEngine.Quaternion.identity)));
			ptop11on[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop11on[i].transform.parent = pivot.transform;
			ptop1off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top1off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop1off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop1off[i].transform.parent = pivot.transform;
			ptop2off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top2off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop2off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop2off[i].transform.parent = pivot.transform;
			ptop3off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top3off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop3off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop3off[i].transform.parent = pivot.transform;
			ptop4off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top4off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop4off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop4off[i].transform.parent = pivot.transform;
			ptop5off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top5off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop5off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop5off[i].transform.parent = pivot.transform;
			ptop6off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top6off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop6off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop6off[i].transform.parent = pivot.transform;
			ptop7off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top7off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop7off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop7off[i].transform.parent = pivot.transform;
			ptop8off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top8off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop8off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop8off[i].transform.parent = pivot.transform;
			ptop9off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top9off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop9off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop9off[i].transform.parent = pivot.transform;
			ptop10off[i] = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(top10off, new UnityEngine.Vector3(wei, hei - i * pixelsize, 1.5f), UnityEngine.Quaternion.identity)));
			ptop10off[i].transform.eulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
			ptop10off[i].transform.parent = pivot.transform;
		}
		// Hides the new clones, resets the cursors and curpos, and redraws the bands from the
		// current collision values.
		Re();
	}
	
	/// <summary>
	/// Runs every frame after Start. It places the marker, advances the fill by at most one slot,
	/// switches the lit tier when top has changed, and then steps top down when the score passes
	/// the current rank.
	/// </summary>
	public virtual void Update() {
		// The marker follows curpos with the same slot spacing as the segments; at curpos 50 it
		// sits 2 units above hei.
		usi.transform.position = new UnityEngine.Vector3(wei, hei - curpos * pixelsize, 0.7f);
		// Skips all filling and rank tracking until collision.top1 is positive, which also keeps
		// the division below away from zero.
		if (collision.top1 > 0) {
			// Scales the score to slots. With size 198, collision.top1 = 1000 and a score of 500,
			// the target is 500 * 198 / 1000 = 99, so while curpos is below 99 this block runs.
			if (ScorebabyEX.score * size / collision.top1 > curpos) {
				// Refreshes the shown rank object every frame the bar is still catching up.
				Topping();
				// On a tier change, every lit "on" segment is hidden. The new tier's cursor is
				// still 0 from Re, because within Update top only moves down and each tier is
				// filled at most once, so the fill loop below relights slots 0 to curpos - 1 in
				// the new tier on this same frame.
				if (oldtop != top) {
					oldtop = top;
					for (int i = 0; i < size; i++) {
						ptop11on[i].SetActive(false);
						ptop11on[i].SetActive(false);
						ptop10on[i].SetActive(false);
						ptop9on[i].SetActive(false);
						ptop8on[i].SetActive(false);
						ptop7on[i].SetActive(false);
						ptop6on[i].SetActive(false);
						ptop5on[i].SetActive(false);
						ptop4on[i].SetActive(false);
						ptop3on[i].SetActive(false);
						ptop2on[i].SetActive(false);
						ptop1on[i].SetActive(false);
					}
				}
				// Below collision.top1, the bar grows one slot per frame, which animates the rise.
				// A score equal to collision.top1 changes curpos through neither line.
				if (ScorebabyEX.score < collision.top1) curpos++;
				// Above collision.top1, the bar jumps to full length at once.
				if (ScorebabyEX.score > collision.top1) curpos = size;
				// Only the branch for the current top runs. Its cursor catches up to curpos and
				// stays there, so each slot is activated once. For example, with top 9, pspace[10]
				// = 40 and curpos = 41, only ptop11on[40] is lit. Since curpos never exceeds size,
				// the index stays in range.
				if (top == 9) for (; pspace[10] < curpos; pspace[10] = pspace[10] + 1) ptop11on[pspace[10]].SetActive(true);
				if (top == 8) for (; pspace[9] < curpos; pspace[9] = pspace[9] + 1) ptop10on[pspace[9]].SetActive(true);
				if (top == 7) for (; pspace[8] < curpos; pspace[8] = pspace[8] + 1) ptop9on[pspace[8]].SetActive(true);
				if (top == 6) for (; pspace[7] < curpos; pspace[7] = pspace[7] + 1) ptop8on[pspace[7]].SetActive(true);
				if (top == 5) for (; pspace[6] < curpos; pspace[6] = pspace[6] + 1) ptop7on[pspace[6]].SetActive(true);
				if (top == 4) for (; pspace[5] < curpos; pspace[5] = pspace[5] + 1) ptop6on[pspace[5]].SetActive(true);
				if (top == 3) for (; pspace[4] < curpos; pspace[4] = pspace[4] + 1) ptop5on[pspace[4]].SetActive(true);
				if (top == 2) for (; pspace[3] < curpos; pspace[3] = pspace[3] + 1) ptop4on[pspace[3]].SetActive(true);
				if (top == 1) for (; pspace[2] < curpos; pspace[2] = pspace[2] + 1) ptop3on[pspace[2]].SetActive(true);
				if (top == 0) for (; pspace[1] < curpos; pspace[1] = pspace[1] + 1) ptop2on[pspace[1]].SetActive(true);
				// top -1 is the tier past every rank and uses ptop1on with cursor pspace[0].
				if (top == -1) for (; pspace[0] < curpos; pspace[0] = pspace[0] + 1) ptop1on[pspace[0]].SetActive(true);
			}
			// Beating collision.top1 sends the tier straight to -1, skipping any ranks in between.
			if (ScorebabyEX.score > collision.top1) top = -1;
			// Once the score exceeds topscore while staying below collision.top1, the tier drops
			// by one. Only one rank is crossed per frame, and the new tier takes effect in the
			// fill on the next frame.
			if (!(ScorebabyEX.score <= topscore) && ScorebabyEX.score < collision.top1) {
				top--;
				// Loads the threshold for the new tier from collision.arr, unboxed to float, so
				// the next step down needs the score to pass arr[top].
				topscore = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(collision.arr[top]);
			}
		}
	}
	
	/// <summary>
	/// Resets the bar: clears every fill cursor and curpos, hides all 21 rows, returns top to 9,
	/// and then rebuilds the background bands from collision.top1 to collision.top10. Resize leaves
	/// the new segments visible, so this call is what hides them.
	/// </summary>
	public virtual void Re() {
		// Only the fill cursors 0 to 10 are cleared here; the band heights in 11 to 20 are
		// overwritten only when collision.arr is non-empty.
		pspace[0] = 0;
		pspace[1] = 0;
		pspace[2] = 0;
		pspace[3] = 0;
		pspace[4] = 0;
		pspace[5] = 0;
		pspace[6] = 0;
		pspace[7] = 0;
		pspace[8] = 0;
		pspace[9] = 0;
		pspace[10] = 0;
		// Restarts the fill from the bottom, so Update animates the bar up again from slot 0.
		curpos = 0;
		// Every slot of every row is hidden, so the bands drawn below are the only visible
		// segments afterward.
		for (int i = 0; i < size; i++) {
			ptop1on[i].SetActive(false);
			ptop2on[i].SetActive(false);
			ptop3on[i].SetActive(false);
			ptop4on[i].SetActive(false);
			ptop5on[i].SetActive(false);
			ptop6on[i].SetActive(false);
			ptop7on[i].SetActive(false);
			ptop8on[i].SetActive(false);
			ptop9on[i].SetActive(false);
			ptop10on[i].SetActive(false);
			ptop11on[i].SetActive(false);
			ptop1off[i].SetActive(false);
			ptop2off[i].SetActive(false);
			ptop3off[i].SetActive(false);
			ptop4off[i].SetActive(false);
			ptop5off[i].SetActive(false);
			ptop6off[i].SetActive(false);
			ptop7off[i].SetActive(false);
			ptop8off[i].SetActive(false);
			ptop9off[i].SetActive(false);
			ptop10off[i].SetActive(false);
		}
		// Tier 9 is the lowest, shown as topnumber[10] and filled with ptop11on.
		top = 9;
		count = 0;
		// With an empty arr, Topping is not called and the bands use the heights left from the
		// previous call to Re, which are none on the first call because the array starts zeroed.
		if (collision.arr.length > 0) {
			// Reads arr[9], so arr must hold at least ten entries here. Update steps down once the
			// score exceeds this value.
			topscore = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(collision.arr[scorebar2.top]);
			Topping();
			// Scales each collision value to slots by integer division, which requires
			// collision.top1 to be nonzero. With size 198 and top1 = 1000, a top10 of 100 gives 19
			// and a top9 of 250 gives 49.
			pspace[20] = collision.top10 * size / collision.top1;
			pspace[19] = collision.top9 * size / collision.top1;
			pspace[18] = collision.top8 * size / collision.top1;
			pspace[17] = collision.top7 * size / collision.top1;
			pspace[16] = collision.top6 * size / collision.top1;
			pspace[15] = collision.top5 * size / collision.top1;
			pspace[14] = collision.top4 * size / collision.top1;
			pspace[13] = collision.top3 * size / collision.top1;
			pspace[12] = collision.top2 * size / collision.top1;
			// Always equals size when top1 is nonzero, so the last band reaches the top of the
			// bar.
			pspace[11] = collision.top1 * size / collision.top1;
		}
		// count carries over between loops, so the bands stack without gaps: in the example above,
		// ptop10off fills slots 0 to 18 and ptop9off fills 19 to 48. A height that is not above
		// the current count leaves its band empty, which keeps the layout correct only when top10
		// through top1 are non-decreasing.
		for (; count < pspace[20]; count++) ptop10off[count].SetActive(true);
		for (; count < pspace[19]; count++) ptop9off[count].SetActive(true);
		for (; count < pspace[18]; count++) ptop8off[count].SetActive(true);
		for (; count < pspace[17]; count++) ptop7off[count].SetActive(true);
		for (; count < pspace[16]; count++) ptop6off[count].SetActive(true);
		for (; count < pspace[15]; count++) ptop5off[count].SetActive(true);
		for (; count < pspace[14]; count++) ptop4off[count].SetActive(true);
		for (; count < pspace[13]; count++) ptop3off[count].SetActive(true);
		for (; count < pspace[12]; count++) ptop2off[count].SetActive(true);
		// Finishes at pspace[11], which leaves count at size when collision.top1 is nonzero.
		for (; count < pspace[11]; count++) ptop1off[count].SetActive(true);
	}
	
	public virtual void Main() {
	}
	
	/// <summary>
	/// Threshold read from collision.arr[top]; Update compares the score with it to decide when to
	/// move top down.
	/// </summary>
	public float topscore;
	/// <summary>
	/// Eleven rank objects indexed by top + 1; Topping keeps exactly one active.
	/// </summary>
	public UnityEngine.GameObject[] topnumber = new UnityEngine.GameObject[11];
	/// <summary>
	/// Anchor for the bar: its position sets hei and wei, and every segment is parented to it.
	/// </summary>
	public UnityEngine.GameObject pivot;
}
