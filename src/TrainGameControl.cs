/*
 * Runs the per-ball training cycle from a clock, gameTime, which counts seconds since resetTime.
 * FixedUpdate moves that clock through fixed thresholds: at 2 s it resets the batter and stumps,
 * the ready board counts down, two sounds play, and at 4 s a ball is spawned and resetTime moves
 * to now so the clock restarts. TrainSetUp holds the clock at zero while its panel is open and
 * rewinds resetTime when the panel closes. ResetBatter clears static flags on TrainBasicTap,
 * TrainShotResult and TrainBowlingMachine.
 */
using UnityEngine;
using System;
using System.Collections;

[RequireComponent(typeof(GUITexture))]
public class TrainGameControl : MonoBehaviour
{
	public Animation batter;
	public AudioSource bowlingMachineAudio;
	public AudioSource batTapAudio;
	public GameObject ball;
	public GameObject readyBoard;
	public static Animation bowler;
	public static GameObject bowlerRenderer;
	public Animation bowlerContainer;
	public static float releaseTime = 0f;
	public static bool buttonFlag = false;
	public static float gameTime = 0;
	public static float resetTime = 0;
	public GUIText guiScore;
	public GUIText guiSpeed;
	public Animation cameraRst;
	public static int countBalls;
	public static int countOvers;
	public static int countTotal;
	public static bool ready = false;
	public static bool readyFlag = false;
	public bool camFlag = false;
	public static bool bowlerActiveA;
	public static bool bowlerActiveB;
	public static bool bowlerActiveC;
	public static bool bowlerActiveD;
	public static string bowlerName;
	public static string bowlerType;
	public int interval;
	public int resetBatterFlag;
	public GameObject stumps;
	public GameObject stumpsCurrent;
	public int soundFlagA;
	public int soundFlagB;
	public static bool stumpsHit = false;
	public Material ReadyBoard0;
	public Material ReadyBoard1;
	public Material ReadyBoard2;
	public Material ReadyBoardIdle;
	public static int holdTime = 0;
	public Material matBowler1;
	public Material matBowler2;
	public Material matBowler3;
	public static int BowledFlag = 0;
	int BowledFlag2 = 0;

	/// <summary>
	/// Static fields outlive a scene load, so Start puts each shared counter and flag back to its
	/// first-ball value; taking resetTime now gives the first ball the same 4 s timeline as later
	/// ones.
	/// </summary>
	void Start () {
		bowlingMachineAudio = GameObject.FindWithTag("AudioBowlingMachine").audio;
		batTapAudio = GameObject.FindWithTag("AudioBatTap").audio;
		interval = 3;
		cameraRst = GameObject.FindGameObjectWithTag("Camera").animation;
		ready = false;
		readyFlag = true;
		resetBatterFlag = 0;
		BowledFlag = 0;
		BowledFlag2 = 0;
		buttonFlag = false;
		gameTime = 0;
		resetTime = Time.time;
		TrainTiming.scoreCurrent = 0;
		countBalls = 1;
		countOvers = 0;
		countTotal = 1;
		readyBoard = GameObject.FindWithTag("ReadyBoard");
		cameraRst.animation.Play ("camera_reset");
		batter.animation.Play ("IdleFirst");
		camFlag = false;
		ReadyBoard0 = Resources.Load ("ReadyBoard0",typeof(Material)) as Material;
		ReadyBoard1 = Resources.Load ("ReadyBoard1",typeof(Material)) as Material;
		ReadyBoard2 = Resources.Load ("ReadyBoard2",typeof(Material)) as Material;
		ReadyBoardIdle = Resources.Load ("ReadyBoardIdle",typeof(Material)) as Material;
		soundFlagA = 0;
		soundFlagB = 0;
		// Only one stumps copy is kept in stumpsCurrent, so that a hit set can be destroyed and
		// replaced.
		stumpsCurrent = (GameObject)Instantiate (stumps, new Vector3 (0, 0.1f, 0), Quaternion.Euler (-90, 0, 0));
	}

	void FixedUpdate ()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && TutorialA.TutorialMode == true) {
			
			Application.LoadLevel("TutorialA");
			
		}
		// While the panel is open the clock reads 0, so the board stays idle and no ball is
		// bowled; resetTime is untouched here, so the closing code has to move it or the clock
		// would jump ahead.
		if (TrainSetUp.controlPanelActive) {
			gameTime = 0;
		} else {
			gameTime = Time.time - resetTime;
		}
		// resetBatterFlag makes this run once per ball, and bowling clears it again.
		if (gameTime >= 2 && resetBatterFlag == 0) {
			if (stumpsHit) {
				Destroy (stumpsCurrent);
				stumpsCurrent = (GameObject)Instantiate (stumps, new Vector3 (0, 0.1f, 0), Quaternion.Euler (-90, 0, 0));
			}
			resetBatterFlag = 1;
			ResetBatter ();
		}
		
		// The ranges share their end points and later checks win, so at exactly 2 s the board
		// shows ReadyBoard1 and at exactly 3 s it shows ReadyBoard0.
		if (gameTime < 1) {
			readyBoard.renderer.material = ReadyBoardIdle;
		}
		if (gameTime >= 1 && gameTime <= 2) {
			readyBoard.renderer.material = ReadyBoard2;
		}
		if (gameTime >= 2 && gameTime <= 3) {
			readyBoard.renderer.material = ReadyBoard1;
		}
		if (gameTime >= 3) {
			readyBoard.renderer.material = ReadyBoard0;
		}
		if (gameTime >= 2.2 && soundFlagB == 0) {
			batTapAudio.Play ();
			soundFlagB = 1;
		}
		
		// From 3 s on these flags are cleared every step, so the gate at 4 s always finds
		// BowledFlag at 0.
		if (gameTime >= 3) {
			
			BowledFlag = 0;
			TrainBasicTap.hitFlag = false;
			BowledFlag = 0;
			BowledFlag2 = 0;
		}
		if (gameTime >= 3.65 && soundFlagA == 0) {
			bowlingMachineAudio.Play ();
			soundFlagA = 1;
		}
		// Setting resetTime to now makes the next step see gameTime near 0, so a ball bowled at
		// Time.time 10 is followed by the next at 14 unless the panel opens; countBalls and
		// countTotal each rise by one per ball.
		if (gameTime >= 4 && BowledFlag == 0) {
			
			Instantiate(ball, GameObject.Find("BallSpawn").transform.position , Quaternion.identity);
			releaseTime = Time.time;
			resetTime = Time.time;
			ShotResult.resultFlag = true;
			countTotal = countTotal + 1;
			
			StartCoroutine(ShowSpeed());
			BowledFlag = 1;
			resetBatterFlag = 0;
			interval = interval + 3;
			
			countBalls = countBalls + 1;
			soundFlagA = 0;
			soundFlagB = 0;
		}				
	}

	/// <summary>
	/// Puts the batter back in Idle and clears every shot-chosen and shot-played flag, so the next
	/// ball starts with no shot chosen; the camera reset starts only if it is not already playing.
	/// </summary>
	void ResetBatter () {
		if (!cameraRst.animation.isPlaying) {
		cameraRst.animation.Play ("camera_reset");
		}
		TrainBasicTap.Touchable = 1;
		TrainShotResult.guiOne.enabled = false;
		TrainShotResult.guiTwo.enabled = false;
		TrainShotResult.guiThree.enabled = false;
		TrainShotResult.guiFour.enabled = false;
		TrainShotResult.guiFour.enabled = false;
		TrainShotResult.guiSix.enabled = false;
		TrainShotResult.guiOut.enabled = false;
		TrainShotResult.guiGood.enabled = false;
		batter.animation.Play ("Idle");
		TrainTiming.speedMultiplier = 1;
		
		TrainBowlingMachine.straightDriveOn = false;
		TrainBowlingMachine.coverDriveOn = false;
		TrainBowlingMachine.pullOn = false;
		TrainBowlingMachine.defendOnStraight = false;
		TrainBowlingMachine.defendOnCover = false;
		TrainBowlingMachine.evadeOn = false;
		TrainBowlingMachine.cutOn = false;
		
		TrainBasicTap.pullPlayed = false;
		TrainBasicTap.straightDrivePlayed = false;
		TrainBasicTap.coverDrivePlayed = false;
		TrainBasicTap.defendPlayed = false;
		TrainBasicTap.defendPlayedCover = false;
		TrainBasicTap.evadePlayed = false;
		TrainBasicTap.cutPlayed = false;
			
	}
	
	/// <summary>
	/// Waits one second, then draws an offset; Random.Range with int bounds excludes the upper one,
	/// so the offset falls in -5 to 4.
	/// </summary>
	IEnumerator ShowSpeed ()
	{
		yield return new WaitForSeconds(1);
		int randSpeedOffset = UnityEngine.Random.Range(-5, 5); 
		
	}
}
