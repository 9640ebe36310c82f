/*
 * Scores each delivery and shows its result. OnTriggerEnter adds one to the static incrementalRuns
 * for each run-zone collider this object enters. Once GameControl.gameTime reaches 6 and
 * resultFlag is set, FixedUpdate passes that count to ShowResultDelay and adds it to
 * Timing.scoreCurrent. ShowResultDelay then shows the matching banner and crowd sound and adds to
 * the per-over counters that Missions reads.
 */
using UnityEngine;
using System.Collections;

public class ShotResult : MonoBehaviour {

	public static GUITexture guiFour;
	public static Animation guiFourAnim;

	public static GUITexture guiSix;
	public static Animation guiSixAnim;
	
	public static GUITexture guiOne;
	public static Animation guiOneAnim;
	
	public static GUITexture guiTwo;
	public static Animation guiTwoAnim;
	
	public static GUITexture guiThree;
	public static Animation guiThreeAnim;

	public static GUITexture guiOut;
	public static Animation guiOutAnim;


	public GameObject oneRun;





	public static float shotDelay;
	public static int shotResultID;

	public static bool resultFlag;

	public static int sixHit = 0;

	public int mission3Track = 0;


	public static int incrementalRuns = 0;

	// Use this for initialization
	void Start () {
		// Static values keep their contents across scene loads, so Start zeroes the run and six
		// counters for a fresh innings.
		GameControl.holdTime = 6;
		incrementalRuns = 0;
		sixHit = 0;



		guiOne = GameObject.FindGameObjectWithTag ("GUIOne").guiTexture;
		guiOneAnim = GameObject.FindGameObjectWithTag ("GUIOne").animation;

		guiTwo = GameObject.FindGameObjectWithTag ("GUITwo").guiTexture;
		guiTwoAnim = GameObject.FindGameObjectWithTag ("GUITwo").animation;

		guiThree = GameObject.FindGameObjectWithTag ("GUIThree").guiTexture;
		guiThreeAnim = GameObject.FindGameObjectWithTag ("GUIThree").animation;

		guiFour = GameObject.FindGameObjectWithTag ("GUIFour").guiTexture;
		guiFourAnim = GameObject.FindGameObjectWithTag ("GUIFour").animation;

		guiSix = GameObject.FindWithTag ("GUISix").guiTexture;
		guiSixAnim = GameObject.FindWithTag ("GUISix").animation;

		guiOut = GameObject.FindWithTag ("GUIOut").guiTexture;
		guiOutAnim = GameObject.FindWithTag ("GUIOut").animation;

		oneRun = GameObject.FindWithTag ("OneRun");
		

		guiOne.enabled = false;
		guiTwo.enabled = false;
		guiThree.enabled = false;
		guiFour.enabled = false; 
		guiFour.enabled = false;
		guiSix.enabled = false;
		guiOut.enabled = false;
		mission3Track = 0;

	}
	
	void FixedUpdate () {
			// resultFlag is cleared at the end, so the runs are added once per delivery; the
			// per-over counters are reset when countBalls reaches 7.
			if (GameControl.gameTime >= 6 && resultFlag== true) {
				StartCoroutine (ShowResultDelay (incrementalRuns, 0));

				Timing.scoreCurrent += incrementalRuns;
						if (GameControl.countBalls == 7) {
								sixHit = 0;
							GameControl.overScore = 0;
							GameControl.missionSixes = 0;
						}
						resultFlag = false;
			}

	}

	/// <summary>
	/// Every tagged zone adds one whatever its name, so the total is the number of zones entered;
	/// passing through three zones gives 3 runs.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "SixRuns" ) {
				incrementalRuns += 1;
				}
		if (other.gameObject.tag == "FiveRuns") {
			incrementalRuns += 1;
		}
		if (other.gameObject.tag == "FourRuns") {
			incrementalRuns += 1;
		}
		if (other.gameObject.tag == "ThreeRuns" ) {
			incrementalRuns += 1;
		}
		if (other.gameObject.tag == "TwoRuns" ) {
			incrementalRuns += 1;
		}
		if (other.gameObject.tag == "OneRun" ) {
			incrementalRuns += 1;
		}
	}
	

	/// <summary>
	/// Ids 1 to 4 and 6 show a banner and add that many runs to overScore, and 6 also counts a six
	/// for the missions. An id of 5 shows nothing, 10 loads the Out scene, and any other id does
	/// nothing.
	/// </summary>
	public static IEnumerator ShowResultDelay (int shotResultID, float shotDelay) {
		yield return new WaitForSeconds (shotDelay);
		if ( shotResultID == 1) {
			guiOne.enabled = true;
			guiOneAnim.animation.Play ("zoom_text");
			
			GameControl.overScore ++;
		}
		if ( shotResultID == 2) {
			guiTwo.enabled = true;
			guiTwoAnim.animation.Play ("zoom_text");
			Sounds.ApplauseSmall();
			
			GameControl.overScore+=2;
		}
		if ( shotResultID == 3) {
			guiThree.enabled = true;
			guiThreeAnim.animation.Play ("zoom_text");
			Sounds.ApplauseSmall();
			
			GameControl.overScore+=3;
		}
		if ( shotResultID == 4) {
			guiFour.enabled = true;
			guiFourAnim.animation.Play ("zoom_text");
			Sounds.ApplauseMedium ();
			
			GameControl.overScore+=4;
		}
		
		if ( shotResultID == 6) {
			
			guiSix.enabled = true;
			guiSixAnim.animation.Play ("zoom_text");
			Sounds.ApplauseLarge();
			GameControl.missionSixes++;
			GameControl.overScore+=6;
		}
		
		
		if (shotResultID == 10) {
			Application.LoadLevel ("Out");   
		}
	}





}
