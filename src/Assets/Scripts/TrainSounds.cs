/*
 * Plays the batting and ball sounds for practice. Start caches tagged audio sources into static
 * fields, and static methods called from other scripts play them. BatSound picks the bat clip from
 * the timing band that TrainTiming last computed.
 */
using UnityEngine;

public class TrainSounds : MonoBehaviour {

	public static AudioSource audioBatPerfectTiming;
	public static AudioSource audioBatGoodTiming;
	public static AudioSource audioBatBadTiming;
	public static AudioSource audioBatNick;
	public static AudioSource audioHitHead;
	public static AudioSource audioBowl;
	public static AudioSource audioStumps;
	
	void Start () {
		audioBatBadTiming = GameObject.FindWithTag("AudioBatBadTiming").audio;
		audioBatGoodTiming = GameObject.FindWithTag("AudioBatGoodTiming").audio;
		audioBatPerfectTiming = GameObject.FindWithTag("AudioBatPerfectTiming").audio;
		audioBatNick = GameObject.FindWithTag("AudioBatNick").audio;
		audioHitHead = GameObject.FindWithTag("AudioHelmetHit").audio;
		audioBowl = GameObject.FindWithTag("AudioBowl").audio;
		audioStumps = GameObject.FindWithTag("AudioStumps").audio;
	}
	
	void Update () {
	
	}
	
	public static void StumpHit ()
	{
		audioStumps.audio.Play();
	}
	
	public static void GotHit ()
	{
		audioHitHead.audio.Play();
	}
	
	/// <summary>
	/// The checks are independent, so one call can play more than one clip; for example, timing 3
	/// with defendTiming 3 plays both the good clip and the bad clip. Timing 6 gives the nick clip
	/// only when CheckNick has set nick to 1.
	/// </summary>
	public static void BatSound() {
		if (TrainTiming.timing == 4)
			audioBatPerfectTiming.audio.Play();
		
		if ((TrainTiming.timing == 3) || (TrainTiming.timing == 5))
			audioBatGoodTiming.audio.Play();
		
		if (TrainTiming.timing == 2)
			audioBatBadTiming.audio.Play();
		
		if ((TrainTiming.defendTiming == 2) || (TrainTiming.defendTiming == 3))
			audioBatBadTiming.audio.Play();
		
		if (TrainTiming.timing == 6)
		{
			if(TrainTiming.nick==1)
				audioBatNick.audio.Play();
			else
				audioBatBadTiming.audio.Play();
		}
	
	}
	
	
	
}
