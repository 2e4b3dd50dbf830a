/*
 * Acts as a scene-wide entry point for score and pickup feedback. Awake stores the instance in
 * Self, so other scripts reach it without a reference. Call and Change pass score work on to the
 * assigned ScorebabyEX. The two Animate methods play "Score-ingame" on GUIexp2.Self's animgold or
 * animscore unless Options.VR is set. PlayMe maps an effect number to one of the assigned objects
 * and plays its particle system.
 */
using UnityEngine;

[System.Serializable]
public class ScoreCall : MonoBehaviour {
	public GameObject grib;
	public GameObject rocket;
	public GameObject life;
	public GameObject tuman;
	public GameObject shit;
	public GameObject mnojitel;
	public GameObject zamedlenieVremeni;
	public GameObject energyUnlimited;
	public GameObject energycoin;
	public GameObject energy25;
	public GameObject drevneeZoloto;
	public GameObject goldcoin;
	public GameObject besconecnoeZoloto;
	public GameObject alco;
	public ScorebabyEX ScorebabyEX;

	public GameObject gribup;
	public GameObject alcoup;
	public GameObject magnet;
	public GameObject magnetup;
	public GameObject energy25up;
	public GameObject energyunlimup;
	public GameObject tumanup;
	public GameObject timeup;
	public GameObject doubleup;
	public GameObject rocketup;
	
	/// <summary>
	/// Set in Awake. A second instance waking later replaces the first, and a caller running before
	/// any Awake finds null.
	/// </summary>
	[System.NonSerialized]
	public static ScoreCall Self;
	

	// Use this for initialization
	public void Awake () {
		Self = this;
		}
	
	/// <summary>
	/// Passes all three arguments through unchanged. For example, SpotShroom calls it with 0, 7, 7.
	/// </summary>
	public void Call ( int pointsamount ,   int  colored ,   int  name  ){
		ScorebabyEX.ComScore(pointsamount, colored, name);
		}

	/// <summary>
	/// The steps run in this order so that ChangeM already sees the raised mscore and the 45 in
	/// bDuration.
	/// </summary>
	public void Change () {
		ScorebabyEX.mscore ++;
		ScorebabyEX.bDuration = 45;
		ScorebabyEX.ChangeM();
		}

	/// <summary>
	/// In VR the flat score animations are skipped, so only the score value itself changes.
	/// </summary>
	public void Animategold () {
		if(!Options.VR) GUIexp2.Self.animgold.Play("Score-ingame");
		}
	public void Animatescore () {
		if(!Options.VR) GUIexp2.Self.animscore.Play("Score-ingame");
		}

		/// <summary>
		/// Numbers 1 to 14 pick the first group of fields and 15 to 24 the second; any other
		/// number, or an unassigned field, plays nothing. The cast result is used without a check,
		/// so each assigned object must carry a ParticleSystem. SpotShroom sends 1 through
		/// SendMessage to play grib.
		/// </summary>
		public void PlayMe ( int  number  ){
			if(number == 1 && grib)(( ParticleSystem ) ( grib.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 2 && rocket)(( ParticleSystem ) ( rocket.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 3 && life)(( ParticleSystem ) ( life.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 4 && tuman)(( ParticleSystem ) ( tuman.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 5 && shit)(( ParticleSystem ) ( shit.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 6 && mnojitel)(( ParticleSystem ) ( mnojitel.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 7 && zamedlenieVremeni)(( ParticleSystem ) ( zamedlenieVremeni.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 8 && energyUnlimited)(( ParticleSystem ) ( energyUnlimited.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 9 && energycoin)(( ParticleSystem ) ( energycoin.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 10 && energy25)(( ParticleSystem ) ( energy25.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 11 && drevneeZoloto)(( ParticleSystem ) ( drevneeZoloto.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 12 && goldcoin)(( ParticleSystem ) ( goldcoin.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 13 && besconecnoeZoloto)(( ParticleSystem ) ( besconecnoeZoloto.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 14 && alco)(( ParticleSystem ) ( alco.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 15 && gribup)(( ParticleSystem ) ( gribup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 16 && rocketup)(( ParticleSystem ) ( rocketup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 17 && tumanup)(( ParticleSystem ) ( tumanup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 18 && doubleup)(( ParticleSystem ) ( doubleup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 19 && timeup)(( ParticleSystem ) ( timeup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 20 && energy25up)(( ParticleSystem ) ( energy25up.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 21 && energyunlimup)(( ParticleSystem ) ( energyunlimup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 22 && alcoup)(( ParticleSystem ) ( alcoup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 23 && magnet)(( ParticleSystem ) ( magnet.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			if(number == 24 && magnetup)(( ParticleSystem ) ( magnetup.GetComponent ( typeof ( ParticleSystem ) ) ) ).Play (  );
			}
	}
