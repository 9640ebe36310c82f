/*
 * Holds the crowd, bat, helmet, bowling and stumps audio sources in static fields found by tag in
 * Start, so other scripts play them through static methods without a reference to this component.
 * Start must have run before any of these methods is called.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {
	
	
	public static AudioSource  audioCrowdSurprise;
	public static AudioSource audioCrowdAww;
	public static AudioSource  audioCrowdApplauseSmall;
	public static AudioSource audioCrowdApplauseMedium;
	public static AudioSource audioCrowdApplauseLarge;
	
	public static AudioSource audioBatPerfectTiming;
	public static AudioSource audioBatGoodTiming;
	public static AudioSource audioBatBadTiming;
	public static AudioSource audioBatNick;
	
	public static AudioSource audioHitHead;
	
	public static AudioSource audioBowl;
	
	public static AudioSource audioStumps;

	// Use this for initialization
	void Start () {
		

		audioCrowdSurprise = GameObject.FindWithTag ("AudioCrowdSurprise").audio;
		audioCrowdAww = GameObject.FindWithTag ("AudioCrowdAww").audio;
		audioCrowdApplauseSmall = GameObject.FindWithTag ("AudioApplauseSmall").audio;
		audioCrowdApplauseMedium = GameObject.FindWithTag ("AudioApplauseMedium").audio;
		audioCrowdApplauseLarge = GameObject.FindWithTag ("AudioApplauseLarge").audio;

		audioBatBadTiming = GameObject.FindWithTag ("AudioBatBadTiming").audio;
		audioBatGoodTiming = GameObject.FindWithTag ("AudioBatGoodTiming").audio;
		audioBatPerfectTiming = GameObject.FindWithTag ("AudioBatPerfectTiming").audio;
		audioBatNick = GameObject.FindWithTag ("AudioBatNick").audio;
		
		audioHitHead = GameObject.FindWithTag ("AudioHelmetHit").audio;
		
		audioBowl =GameObject.FindWithTag ("AudioBowl").audio;
		
		audioStumps = GameObject.FindWithTag ("AudioStumps").audio;

	}
	
	// Update is called once per frame
	void Update () {
		

	}

	public static void Surprise() {
		audioCrowdSurprise.audio.Play ();
	}
	
	public static void BowlSound() {
		audioBowl.audio.Play ();
	}
	public static void StumpHit() {
		audioStumps.audio.Play ();
	}
	
	public static void ApplauseSmall() {
		audioCrowdApplauseSmall.audio.Play ();
		
	}
	
	public static void CrowdAww() {
		audioCrowdAww.audio.Play ();
		
	}
	
	public static void ApplauseMedium() {
		audioCrowdApplauseMedium.audio.Play ();
		
	}
	
	public static void ApplauseLarge() {
		audioCrowdApplauseLarge.audio.Play ();
		
	}
	
	/// <summary>
	/// Plays the helmet hit and a crowd reaction together.
	/// </summary>
	public static void GotHit() {
		audioHitHead.audio.Play ();
		audioCrowdSurprise.audio.Play ();
	}
	
	/// <summary>
	/// Maps Timing.timing to a bat sound: 4 gives perfect, 3 or 5 good, 2 bad, and 6 a nick when
	/// Timing.nick is 1 and bad otherwise. The defendTiming check is separate, so a defendTiming of
	/// 2 or 3 adds a bad-timing sound even when a timing sound has already played. Other timing
	/// values play nothing from the timing checks.
	/// </summary>
	public static void BatSound() {
		if (Timing.timing == 4) {
			audioBatPerfectTiming.audio.Play ();
		}	
		
		if (Timing.timing == 5 || Timing.timing == 3) {
			audioBatGoodTiming.audio.Play ();
		}	
		
		if (Timing.timing == 2) {
			audioBatBadTiming.audio.Play ();
		}	
		
		if (Timing.defendTiming == 2 || Timing.defendTiming == 3) {
			audioBatBadTiming.audio.Play ();
		}
		
		if (Timing.timing == 6) {
			
			if (Timing.nick == 1) {
				audioBatNick.audio.Play ();
			}
			else audioBatBadTiming.audio.Play ();
			
		}
	}
}
