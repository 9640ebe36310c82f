/*
 * Tracks ten one-off batting challenges and celebrates the first one met during an innings. Start
 * gathers the banner textures, animation and sound by tag, and gives each mission a saved
 * completion flag if it has none. Update then polls shared counters from GameControl, Timing,
 * Mistakes, Bowler and BasicTap every frame. When a mission is met, the animation and sound play,
 * only that mission's banner is shown, and its flag is saved as 1, so it never fires again while
 * that flag stays 1. The static missionPassed gate blocks further missions until it is set back to
 * false, which Start does.
 */
using UnityEngine;

public class Missions : MonoBehaviour {

	public Animation missionBase;

	public GUITexture mission1;
	public GUITexture mission2;
	public GUITexture mission3;
	public GUITexture mission4;
	public GUITexture mission5;
	public GUITexture mission6;
	public GUITexture mission7;
	public GUITexture mission8;
	public GUITexture mission9;
	public GUITexture mission10;

	public static bool missionPassed;

	public int country3Avail = 0;

	public int mission1Complete = 0;

	public GUITexture resetMissions;



	public static AudioSource missionComplete;





	// Use this for initialization
	void Start () {

		resetMissions = GameObject.FindGameObjectWithTag ("ResetMissions").GetComponent<GUITexture>();

		missionBase = GameObject.FindGameObjectWithTag ("Missions").animation;
		missionComplete = GameObject.FindWithTag ("AudioMission").audio;
		
		mission1 = GameObject.FindGameObjectWithTag ("Mission1").guiTexture;
		mission2 = GameObject.FindGameObjectWithTag ("Mission2").guiTexture;
		mission3 = GameObject.FindGameObjectWithTag ("Mission3").guiTexture;
		mission4 = GameObject.FindGameObjectWithTag ("Mission4").guiTexture;
		mission5 = GameObject.FindGameObjectWithTag ("Mission5").guiTexture;
		mission6 = GameObject.FindGameObjectWithTag ("Mission6").guiTexture;
		mission7 = GameObject.FindGameObjectWithTag ("Mission7").guiTexture;
		mission8 = GameObject.FindGameObjectWithTag ("Mission8").guiTexture;
		mission9 = GameObject.FindGameObjectWithTag ("Mission9").guiTexture;
		mission10 = GameObject.FindGameObjectWithTag ("Mission10").guiTexture;
		
		// Only mission1 is hidden here; the other banners stay as the scene sets them until
		// DeactivateAll runs.
		mission1.active = false; 


		missionPassed = false;
		missionBase.animation.Stop ();

		// Each missing key is created with 0 and existing values are left alone, so progress from
		// earlier sessions survives and Update can compare GetInt against 0.
		if (!PlayerPrefs.HasKey ("mission1Complete")) {
			PlayerPrefs.SetInt("mission1Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission2Complete")) {
			PlayerPrefs.SetInt("mission2Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission3Complete")) {
			PlayerPrefs.SetInt("mission3Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission4Complete")) {
			PlayerPrefs.SetInt("mission4Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission5Complete")) {
			PlayerPrefs.SetInt("mission5Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission6Complete")) {
			PlayerPrefs.SetInt("mission6Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission7Complete")) {
			PlayerPrefs.SetInt("mission7Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission8Complete")) {
			PlayerPrefs.SetInt("mission8Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission9Complete")) {
			PlayerPrefs.SetInt("mission9Complete", 0);
		}
		if (!PlayerPrefs.HasKey ("mission10Complete")) {
			PlayerPrefs.SetInt("mission10Complete", 0);
		}

		// In this script it is enabled again only by touching the reset-missions texture in
		// Update.
		BasicTap.norms.enabled = false;


	}

	// Update is called once per frame
	void Update () {

		// A touch over the reset texture in the Began, Moved or Stationary phase enables
		// BasicTap.norms and returns, so no mission is checked that frame; Ended and Canceled
		// touches fall through the switch.
		foreach (Touch touch in Input.touches)
		{
			if (resetMissions.HitTest (touch.position))
			{
				switch (touch.phase)
				{
				case TouchPhase.Began:
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					
					BasicTap.norms.enabled = true;
					return;
				}
			}
		}
		// The gate is read once before all ten checks, so several missions can pass in the same
		// frame. Each of them saves its flag, but DeactivateAll runs every time, so only the last
		// one in order keeps its banner. Example: with countTotal at 22, a scoreCurrent that
		// reaches 52 passes missions 6 and 7 together and leaves banner 7 visible.
		if (missionPassed == false) {

			// countTotal must be exactly 20, so this mission is only possible on the frames where
			// the count sits at 20 with no mistakes recorded.
			if (GameControl.countTotal == 20 && Mistakes.mistakes == 0 && PlayerPrefs.GetInt ("mission1Complete") == 0 ) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission1.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission1Complete", 1);
			}
			// Timing values 3, 4 and 5 are the ones BatSound answers with good or perfect bat
			// audio, so this needs a pull shot played against a pull delivery with that timing.
			if (Bowler.pullOn == true && BasicTap.pullPlayed == true && (Timing.timing == 3 || Timing.timing == 4 || Timing.timing == 5) && PlayerPrefs.GetInt("mission2Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission2.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission2Complete", 1);
			}
			// ShotResult zeroes missionSixes and overScore when countBalls reaches 7, so missions
			// 3 and 5 must be met within one over.
			if (GameControl.missionSixes >= 2 && PlayerPrefs.GetInt("mission3Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission3.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission3Complete", 1);
			}
			// The upper limits on countTotal use <=, so 30 runs with countTotal at 19 passes
			// mission 4, while the same score at 20 does not.
			if (GameControl.countTotal <= 19 && Timing.scoreCurrent >= 30 && PlayerPrefs.GetInt("mission4Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission4.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission4Complete", 1);
			}
			if (GameControl.overScore >= 25 && PlayerPrefs.GetInt("mission5Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission5.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission5Complete", 1);
			}
			if (Timing.scoreCurrent >= 50 && PlayerPrefs.GetInt("mission6Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission6.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission6Complete", 1);
			}
			if (Timing.scoreCurrent >= 50 && GameControl.countTotal <= 25 && PlayerPrefs.GetInt("mission7Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission7.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission7Complete", 1);
			}
			if (Timing.scoreCurrent >= 100 && PlayerPrefs.GetInt("mission8Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission8.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission8Complete", 1);
			}
			if (Timing.scoreCurrent >= 100 && GameControl.countTotal <= 49 && PlayerPrefs.GetInt("mission9Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission9.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission9Complete", 1);
			}
			if (Timing.scoreCurrent >= 100 && Mistakes.mistakes == 0 && PlayerPrefs.GetInt("mission10Complete") == 0) {
				missionBase.animation.Play ();
				missionComplete.audio.Play ();
				DeactivateAll ();
				mission10.active = true;
				missionPassed = true;
				PlayerPrefs.SetInt ("mission10Complete", 1);
			}

		}




	}
	/// <summary>
	/// Hides all ten banners, so only the one set active right after this call is visible.
	/// </summary>
	void DeactivateAll () {
		mission1.active = false;
		mission2.active = false;
		mission3.active = false;
		mission4.active = false;
		mission5.active = false;
		mission6.active = false;
		mission7.active = false;
		mission8.active = false;
		mission9.active = false;
		mission10.active = false;


	}
}
