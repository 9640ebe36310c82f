/*
 * Drives the on-screen feedback for the batting tutorial and for practice scoring. Start caches
 * tagged GUI, animation and audio objects, mostly into static fields, and hides them. The static
 * coroutines ShowResultDelay and Next can then be started from other scripts, as TrainTiming does,
 * but only after this Start has run. Each physics step, FixedUpdate shows the current tutorial
 * instruction and a skip button. When a result is flagged, it adds incrementalRuns to the score
 * and to the over's running total. Next advances the static tutorial level and reloads the
 * tutorial scene.
 */
using UnityEngine;
using System.Collections;

public class TrainShotResult : MonoBehaviour {
	
	/// <summary>
	/// Static so the static coroutines can reach them; they stay null until Start assigns them.
	/// </summary>
	public static GUITexture guiGood;
	public static GUIText guiInstruct;
	public static GUITexture guiInstructBanner;
	public static Animation guiGoodAnim;
	
	public GUITexture guiSkip;
	public GUIText guiSkipText;	
	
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
	
	public static float shotDelay;
	public static int shotResultID;
	
	public GameObject oneRun;
	
	/// <summary>
	/// Cleared by FixedUpdate once the result has been applied, so each time the flag is raised it
	/// scores only once.
	/// </summary>
	public static bool resultFlag;
	
	public static int sixHit=0;
	
	public static AudioSource missionComplete;
	
	public int mission3Track=0;
	
	/// <summary>
	/// Runs gathered in the current over; reset on the first ball in total and again when
	/// GameControl.countBalls reaches 7.
	/// </summary>
	public static int overScore=0;
	public static int incrementalRuns=0;

	void Start () {

		GameControl.holdTime=6;
		
		incrementalRuns=0;
		
		sixHit = 0;
		
		guiSkip = GameObject.FindGameObjectWithTag("GUISkip").guiTexture;
		guiSkipText = GameObject.FindGameObjectWithTag("GUISkipText").guiText;	
		missionComplete = GameObject.FindWithTag("AudioMission").audio;
	
		guiInstruct = GameObject.FindGameObjectWithTag("GUIInstruct").guiText;
		guiInstructBanner = GameObject.FindGameObjectWithTag("GUIInstructBanner").guiTexture;
		guiGood = GameObject.FindGameObjectWithTag("GUIGood").guiTexture;
		guiGoodAnim = GameObject.FindGameObjectWithTag("GUIGood").animation;
		
		guiOne = GameObject.FindGameObjectWithTag("GUIOne").guiTexture;
		guiOneAnim = GameObject.FindGameObjectWithTag("GUIOne").animation;		
		guiTwo = GameObject.FindGameObjectWithTag("GUITwo").guiTexture;
		guiTwoAnim = GameObject.FindGameObjectWithTag("GUITwo").animation;	
		guiThree = GameObject.FindGameObjectWithTag("GUIThree").guiTexture;
		guiThreeAnim = GameObject.FindGameObjectWithTag("GUIThree").animation;	
		guiFour = GameObject.FindGameObjectWithTag("GUIFour").guiTexture;
		guiFourAnim = GameObject.FindGameObjectWithTag("GUIFour").animation;	
		guiSix = GameObject.FindWithTag("GUISix").guiTexture;
		guiSixAnim = GameObject.FindWithTag("GUISix").animation;
		guiOut = GameObject.FindWithTag("GUIOut").guiTexture;
		guiOutAnim = GameObject.FindWithTag("GUIOut").animation;
		
		oneRun = GameObject.FindWithTag("OneRun");
		
		// All result graphics start hidden; ShowResultDelay is what shows guiGood on a success.
		guiOne.enabled=false;
		guiTwo.enabled=false;
		guiThree.enabled=false;
		guiFour.enabled=false;
		guiFour.enabled=false;
		guiSix.enabled=false;
		guiOut.enabled=false;
		guiGood.enabled=false;
		
		guiInstructBanner.active=false;
	
	
		mission3Track=0;
		guiInstruct.active=false;
		
		guiSkip.enabled=false;
		guiSkipText.enabled=false;
		

	}
	
	void FixedUpdate () {
		
		if(TutorialA.TutorialMode==true)
		{	
		
			// The skip button appears once five or more balls have been bowled in this practice
			// scene.
			if (TrainGameControl.countBalls>=5)
			{
				
				guiSkip.enabled=true;
				guiSkipText.enabled=true;
			
			}
			
			//GUI Controls
			foreach (Touch thisTouch in Input.touches)
			{
				if(guiSkip.enabled==true)
					{if (guiSkip.HitTest(thisTouch.position))
					{
						if (thisTouch.phase == TouchPhase.Began) 
						{
						// Next waits a second before loading the scene, which leaves time for the
						// completion sound to play.
						StartCoroutine(Next());
						missionComplete.audio.Play ();
						}
					}
					}
			}
			
			guiInstruct.active=true;
			guiInstructBanner.active=true;
			
				// Instruction text follows TutLevel 0 to 5; any other level keeps the text that
				// was set before.
				if(TutorialA.TutLevel==0) { guiInstruct.text="Play 3 defensive shots \n(tap the screen)"; }
				if(TutorialA.TutLevel==1) { guiInstruct.text="Leave 3 balls (swipe down)"; }
				if(TutorialA.TutLevel==2) { guiInstruct.text="Practice 3 drives (swipe up)"; }
				if(TutorialA.TutLevel==3) { guiInstruct.text="Practice getting out of the \nway of 3 bouncers (swipe down)"; }
				if(TutorialA.TutLevel==4) { guiInstruct.text="Hook 3 bouncers (swipe left)"; }
				if(TutorialA.TutLevel==5) { guiInstruct.text="Practice 3 upper cuts (swipe right)"; }
			
		
		}
		

			// A countTotal of 1 means the first ball, so the over's totals start from zero.
			if(GameControl.countTotal==1) {

				
				overScore = 0;
				sixHit=0;
				
			}
		
		
		//Show Result - Default
		
			if (GameControl.gameTime >= 6f && resultFlag == true) {
			
				StartCoroutine ( ShowResultDelay(incrementalRuns,0f));
				Timing.scoreCurrent = Timing.scoreCurrent + incrementalRuns;
			
				
				// On the seventh ball the over totals reset instead of adding up; before that,
				// runs of 4 then 6 leave overScore at 10.
				if (GameControl.countBalls == 7) {
					overScore = 0;
					sixHit=0;
				} else {
				overScore = overScore + incrementalRuns;
				}
				
				resultFlag=false;

			}
		
	}
	
	/// <summary>
	/// Waits shotDelay seconds, then, in tutorial mode, counts one good tutorial shot and plays the
	/// zoom animation and the completion sound. TrainTiming checks goodTutorialShots before this
	/// wait ends, so its check sees only earlier successes.
	/// </summary>
	public static IEnumerator ShowResultDelay(int shotResultID, float shotDelay) {
		
		yield return new WaitForSeconds(shotDelay);
		
		if(TutorialA.TutorialMode==true)
			{
			
				TrainTiming.goodTutorialShots=TrainTiming.goodTutorialShots+1;
			
				guiGood.enabled=true;
				guiGood.animation.Play("zoom_text");
				missionComplete.audio.Play ();

			}
	}
	
	/// <summary>
	/// TutLevel is static, so the incremented value survives the reload of the TutorialA scene,
	/// whose Update then shows the next lesson.
	/// </summary>
	public static IEnumerator Next() {
	
		yield return new WaitForSeconds(1);
		TutorialA.TutLevel = TutorialA.TutLevel+1;
		Application.LoadLevel("TutorialA");
	
	}
}
