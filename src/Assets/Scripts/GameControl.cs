/*
 * Drives a batting session in overs of six balls. FixedUpdate refreshes the score, strike rate and
 * mistakes text, and times the bowling animation to play a sound and spawn the ball. After each
 * over it shows a ready screen, swaps the bowler and plays an ad, and a tap on that screen starts
 * the next over. NextDelivery resets the shot state shared with BasicTap, ShotResult and Bowler,
 * then calls Bowler.chooseLength for a new ball. FindNewBowler sets the static bowlerActive flags
 * that Bowler reads to choose its speed and length tables.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUITexture))]
public class GameControl : MonoBehaviour 
{
	//Batsman and camera setup
	public Animation batter;
	public GameObject ball;
	public static Animation bowler;
	public static Animation marker;
	public static GameObject bowlerRenderer;
	public Animation bowlerContainer;
	
	//Ball time
	public static float releaseTime;
	public static bool buttonFlag;
	public static float gameTime;
	public static int missionSixes, overScore, batterHit;
	public float resetTime;
	public GUIText guiScore;
	public GUIText guiSpeed;
	public Animation cameraRst;
	/// <summary>
	/// countBalls is the delivery in progress within the over, with 7 meaning the over is done;
	/// countTotal starts at 1 and grows at each ball release, so it is one more than the balls
	/// bowled.
	/// </summary>
	public static int countBalls, countOvers, countTotal;
	
	//Ready screen stuff
	public Animation readyGameObject;
	public GUIText readyBowlerName;
	public GUIText readyBowlerType;
	public GUIText readyScreenOver;
	public GUIText readyScreenStrike;
	public GUIText readyScreenMistakes;
	public GUIText readyScreenTotal;
	public GUITexture readyScreen;
	public GUITexture photoBowler1;
	public GUITexture photoBowler2;
	public GUITexture photoBowler3;
	/// <summary>
	/// ready is true while an over is in play; readyFlag lets the start-of-over block in
	/// FixedUpdate run once.
	/// </summary>
	public static bool ready;
	public static bool readyFlag;
	public bool camFlag;
	public static bool bowlerActiveA;
	public static bool bowlerActiveB;
	public static bool bowlerActiveC ;
	public static bool bowlerActiveD ;
	public static string bowlerName;
	public static string bowlerType;
	public static float strikeRateValue, mistakesValue;
	/// <summary>
	/// Seconds gameTime must reach before the next ball is bowled automatically.
	/// </summary>
	public static int holdTime;
	
	//Bowler Materials
	public Material matBowler1, matBowler2, matBowler3;
	public Material matBowler1Test, matBowler2Test, matBowler3Test;

	//Bowler speed indicator
	public GUITexture bowlerSpeedIndicator, bowlerSpeedIndicator2, bowlerSpeedIndicator3;
	
	//Photo spotters
	public GameObject crowd;
	
	public float tempTimeReset;
	
	public Camera cameraA;
	
	/// <summary>
	/// Guards so the bowl sound and the ball spawn each happen once per delivery; NextDelivery sets
	/// them back to 0.
	/// </summary>
	private int BowledFlag;
	private int BowledFlag2;


	void Start () 
	{
		missionSixes = 0;
		overScore = 0;
		batterHit = 0;
		
		bowler = GameObject.FindGameObjectWithTag("Bowler").animation;
		bowlerContainer = GameObject.FindWithTag("BowlerContainer").animation;
		crowd = GameObject.FindGameObjectWithTag("Crowd");
		cameraRst = GameObject.FindGameObjectWithTag("Camera").animation;
		bowlerRenderer = GameObject.FindWithTag("BowlerRenderer");
		
		cameraA = GameObject.FindGameObjectWithTag("Camera").GetComponent<Camera>();
		
		photoBowler1 = GameObject.FindGameObjectWithTag("PhotoBowler1").GetComponent<GUITexture>();
		photoBowler2 = GameObject.FindGameObjectWithTag("PhotoBowler2").GetComponent<GUITexture>();
		photoBowler3 = GameObject.FindGameObjectWithTag("PhotoBowler3").GetComponent<GUITexture>();
		
		marker = GameObject.FindGameObjectWithTag("Marker").animation;
		
		readyBowlerName = GameObject.FindGameObjectWithTag("GUIReadyScreenBowlerName").GetComponent<GUIText>();
		readyBowlerType = GameObject.FindGameObjectWithTag("GUIReadyScreenBowlerType").GetComponent<GUIText>();
		readyScreenOver = GameObject.FindGameObjectWithTag("GUIReadyScreenOver").GetComponent<GUIText>();
		readyScreenStrike = GameObject.FindGameObjectWithTag("GUIReadyScreenStrike").GetComponent<GUIText>();
		readyScreenMistakes = GameObject.FindGameObjectWithTag("MistakesValue").GetComponent<GUIText>();
		readyScreenTotal = GameObject.FindGameObjectWithTag("GUIReadyScreenTotal").GetComponent<GUIText>();
		readyScreen = GameObject.FindGameObjectWithTag("GUIReadyScreen").GetComponent<GUITexture>();
		readyGameObject = GameObject.FindGameObjectWithTag("ReadyGameObject").animation;
		
		bowlerSpeedIndicator = GameObject.FindGameObjectWithTag("BowlerSpeedIndicator").GetComponent<GUITexture>();
		bowlerSpeedIndicator2 = GameObject.FindGameObjectWithTag("BowlerSpeedIndicator2").GetComponent<GUITexture>();
		bowlerSpeedIndicator3 = GameObject.FindGameObjectWithTag("BowlerSpeedIndicator3").GetComponent<GUITexture>();
		
		ready = false;
		readyFlag = true;
		BowledFlag = 0;
		BowledFlag2 = 0;
		
		buttonFlag = false;
		gameTime = 0f;
		resetTime = 0f;
		Timing.scoreCurrent = 0;
		
		guiScore = GameObject.FindWithTag("GUIScore").guiText;
		// Overwritten by the first FixedUpdate.
		guiScore.text = "Over "+countOvers+"."+countBalls+PlayerPrefs.GetString("PlayerName") + "0*";
		guiSpeed = GameObject.FindWithTag("GUISpeed").guiText;
		guiSpeed.enabled = false;

		// These are statics, so over counting is restarted on each scene load.
		countBalls = 1;
		countOvers = 0;
		countTotal = 1;
		
		cameraRst.animation.Play("camera_start");
		
		// Runs with countTotal 1, so bowler A is made active and shown.
		FindNewBowler();
		
		batter.animation.Play("IdleFirst");
		
		bowler.Play("Idle");
		
		matBowler1 = Resources.Load("Bowler1", typeof(Material)) as Material;
		matBowler2 = Resources.Load("Bowler2", typeof(Material)) as Material;
		matBowler3 = Resources.Load("Bowler3", typeof(Material)) as Material;
		
		matBowler1Test = Resources.Load("Bowler1Test", typeof(Material)) as Material;
		matBowler2Test = Resources.Load("Bowler2Test", typeof(Material)) as Material;
		matBowler3Test = Resources.Load("Bowler3Test", typeof(Material)) as Material;
		
		camFlag = false;

		// FindNewBowler ran before the materials were loaded, so the first bowler's material is
		// applied again here; a TestMode other than 0 or 1 leaves it as it was.
		if (PlayerPrefs.GetInt ("TestMode") == 0)
		{
			bowlerRenderer.renderer.material = matBowler1;
		}
		else if (PlayerPrefs.GetInt ("TestMode") == 1)
		{
			bowlerRenderer.renderer.material = matBowler1Test;
		}

		strikeRateValue = 0f;
		mistakesValue = 0f;
		tempTimeReset = Time.time;
		
		// Graphics setting 0 keeps the crowd and skybox; 1 hides the crowd and clears to a solid
		// colour.
		if (MenuMenu.graphicsInt == 0)
		{
			crowd.active = true;
			cameraA.clearFlags = CameraClearFlags.Skybox;
		}
		
		else if (MenuMenu.graphicsInt == 1)
		{
			crowd.SetActive(false);
			cameraA.clearFlags = CameraClearFlags.SolidColor;
		}
		
		// Caches a Chartboost interstitial for the end-of-over ad.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}
	
	void FixedUpdate()
	{
		// Strike rate is runs per ball bowled times 100; for example, 12 runs with countTotal 9 (8
		// balls) gives 150.0%. countTotal 1 means no ball yet, so the division is skipped.
		if (countTotal == 1)
		{
			strikeRateValue = 0f;
		}
		else if (countTotal != 1)
		{
			strikeRateValue = ((float)Timing.scoreCurrent / ((float)countTotal-1)) * 100f;
		}
		
		// Divides by countTotal, which is one above the balls bowled and never 0 because it starts
		// at 1.
		mistakesValue = ((float)Mistakes.mistakes / ((float)countTotal)) * 100f;
			
		// countBalls - 1 shows the completed balls of the over.
		readyScreenOver.text = "Over "+countOvers+"."+(countBalls-1);
		readyScreenTotal.text = Timing.scoreCurrent.ToString();
		readyBowlerName.text = bowlerName;
		readyBowlerType.text = bowlerType;
		readyScreenStrike.text =  strikeRateValue.ToString("f1")+"%";
		readyScreenMistakes.text = mistakesValue.ToString("f1")+"%";
		guiScore.text = "Over "+countOvers+"."+(countBalls-1)+"      "+ PlayerPrefs.GetString("PlayerName") +"   "+Timing.scoreCurrent.ToString()+"*";

		// Counts only while ready, since resetTime is moved to Time.time on every frame ready is
		// off.
		gameTime = Time.time - resetTime;
		
		// countBalls reaches 7 when NextDelivery runs after the sixth ball; this ends the over and
		// shows the ready screen. FindNewBowler must run before countBalls is set back to 1,
		// because it checks countBalls == 7.
		if (countBalls == 7)
		{
			ready = false;
			readyFlag = false;
			FindNewBowler();
			countBalls = 1;
			
			readyGameObject.Play("ready_in");
			countOvers = countOvers + 1;
			camFlag = true;
			
			// randSkip is 0, 1 or 2: 0 and 2 show a Chartboost interstitial once Time.time is at
			// least 60 s; every other case shows an AdColony video.
			int randSkip = Random.Range (0, 3);
	
			if (randSkip % 2 == 0 && Time.time >= 60)
			{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			}
			else
			{
				AdColony.Configure("2.2", "YOUR_ADCOLONY_APP_ID", new string[]{"YOUR_ADCOLONY_ZONE_ID"});
				AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
			}

		}
	
		
		// Bowls the next ball once holdTime seconds have passed in the ready state; moving
		// resetTime restarts the count.
		if (gameTime >= holdTime && ready)
		{
			resetTime = Time.time;
			NextDelivery ();
		}
		
		if (ready && readyFlag)
		{
			readyFlag = false;
			if (countTotal == 1)
			{
				bowlerContainer.Play("bowler_runup");
				
				bowler.Play("Bowl");
			}
			countBalls = 1;
		}
		
		if (!ready)
		{
			resetTime = Time.time;	
		}
		
		if (!ready && camFlag)
		{
			camFlag = false;
			cameraRst.Play("camera_between");
		}
		
		// The sound comes at 2.6 s into the Bowl clip and the ball at 3 s, each once per delivery
		// because of the guard flags.
		if (bowler["Bowl"].time >= 2.6f && BowledFlag2 == 0)
		{
			Sounds.BowlSound();
			BowledFlag2 = 1;
		}
		
		if (bowler["Bowl"].time >= 3)
		{
			if (BowledFlag == 0)
			{
				// The release time and ShotResult.resultFlag are set with the spawn, and
				// countTotal counts the ball here.
				Instantiate(ball, GameObject.Find("BallSpawn").transform.position, Quaternion.identity);
				releaseTime = Time.time;
				ShotResult.resultFlag = true;
				countTotal = countTotal + 1;
				StartCoroutine( ShowSpeed() );				
				BowledFlag = 1;
			}
		}
		
		// tempTimeReset is only set in Start, so touches are ignored for the first second of the
		// scene.
		if (Time.time - tempTimeReset >= 1f)
		{
			if (Input.touchCount > 0)
			{
				Touch touch = Input.touches[0];
				
				if (readyScreen.HitTest(touch.position))
				{
					if (touch.phase == TouchPhase.Ended)
					{
					
						readyGameObject.Play("ready_out");
						cameraRst.Play("camera_reset");
						ready = true;
						readyFlag = true;

						// Set to 0 because NextDelivery adds 1, making this ball 1 of the over.
						countBalls = 0;
						NextDelivery();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Advances to the next ball. If the increment reaches 7, nothing else is done and the next
	/// FixedUpdate ends the over. Otherwise it hides the last result and speed, clears Bowler's
	/// shot flags, BasicTap's played flags and the bowl guards, restarts the run-up and Bowl
	/// animations and draws a new ball.
	/// </summary>
	void NextDelivery()
	{	
		countBalls = countBalls + 1;
		Missions.missionPassed = false;
		
		if (countBalls != 7)
		{
			guiSpeed.enabled = false;
			
			if (!cameraRst.animation.isPlaying)
			{
				cameraRst.Play("camera_reset");
			}
			
			ShotResult.guiOne.enabled = false;
			ShotResult.guiTwo.enabled = false;
			ShotResult.guiThree.enabled = false;
			ShotResult.guiFour.enabled = false;
			ShotResult.guiFour.enabled = false;
			ShotResult.guiSix.enabled = false;
			ShotResult.guiOut.enabled = false;
			BasicTap.Touchable = 1;
			
			batter.Play("Idle");
			
			Timing.speedMultiplier = 1f;
			
			Bowler.straightDriveOn = false;
			Bowler.coverDriveOn = false;
			Bowler.pullOn = false;
			Bowler.defendOnStraight = false;
			Bowler.defendOnCover = false;
			Bowler.evadeOn = false;
			Bowler.cutOn = false;
			
			BasicTap.hitFlag = false;
			BasicTap.pullPlayed = false;
			BasicTap.straightDrivePlayed = false;
			BasicTap.coverDrivePlayed = false;
			BasicTap.defendPlayed = false;
			BasicTap.defendPlayedCover = false;
			BasicTap.evadePlayed = false;
			BasicTap.cutPlayed = false;
			BowledFlag = 0;
			BowledFlag2 = 0;
			
			bowlerContainer.Play("bowler_runup");
			
			// Runs after the flags are cleared and before the marker, which reads the lengthIndex
			// that chooseLength may have adjusted.
			Bowler.chooseLength();
			
			bowler.Play("Bowl");
			
			// On difficulty 1 a marker animation shows which length index was drawn.
			if (PlayerPrefs.GetInt ("Difficulty") == 1)
			{
				if (Bowler.lengthIndex == 0)
				{
					marker.Play("marker_full");
				}
				else if (Bowler.lengthIndex == 1)
				{
					marker.Play("marker_good");
				}
				else if (Bowler.lengthIndex == 2)
				{
					marker.Play("marker_short");
				}
			}
		}
	}
	
	 /// <summary>
	 /// One second after release, shows 3 × ballSpeed + 55 plus an offset from −5 to 4; ballSpeed
	 /// 22 gives 116 to 125 kph.
	 /// </summary>
	 IEnumerator ShowSpeed()
	{
		yield return new WaitForSeconds(1f);
		
		guiSpeed.enabled = true;
		int randSpeedOffset = Random.Range (-5,5);
		guiSpeed.text = (((3f*Bowler.ballSpeed))+55+randSpeedOffset).ToString() +"kph";
	}
	
	/// <summary>
	/// Picks the bowler from countTotal. At the start (countTotal 1) it sets A. At an over's end
	/// the bowler cycles every 18 balls: countTotal 7 gives B, 13 gives C and 19 gives A again.
	/// Past 145 no list matches and the current bowler stays.
	/// </summary>
	public void FindNewBowler ()
	{
		if (countTotal == 1)
		{
			if (PlayerPrefs.GetInt ("TestMode") == 0)
			{
				bowlerRenderer.renderer.material = matBowler1;
			}
			else if (PlayerPrefs.GetInt ("TestMode") == 1)
			{
				bowlerRenderer.renderer.material = matBowler1Test;
			}
			
			bowlerActiveA = true;
			bowlerActiveB = false;
			bowlerActiveC = false;
			bowlerActiveD = false;
			
			bowlerName = "Chuck Eager";
			bowlerType = "Medium Pace";
		
			bowlerSpeedIndicator.active = true;
			bowlerSpeedIndicator2.active = false;
			bowlerSpeedIndicator3.active = false;
			
			photoBowler1.active = true;
			photoBowler2.active = false;
			photoBowler3.active = false;
		}
		
		if (countBalls == 7)
		{
			// overScore resets at every over's end, whether or not the bowler changes.
			overScore = 0;
			
			if (countTotal == 7 || countTotal == 25 || countTotal == 43 || countTotal == 61 || countTotal == 79 || countTotal == 97 || countTotal == 115 || countTotal == 133)
			{
				bowlerActiveA = false;
				bowlerActiveB = true;
				bowlerActiveC = false;
				bowlerActiveD = false;
				
				bowlerName = "Dayle Swift";
				bowlerType = "Medium-Fast";
				
				photoBowler1.active = false;
				photoBowler2.active = true;
				photoBowler3.active = false;
				
				bowlerSpeedIndicator.active = false;
				bowlerSpeedIndicator2.active = true;
				bowlerSpeedIndicator3.active = false;
				
				if (PlayerPrefs.GetInt ("TestMode") == 0)
				{
					bowlerRenderer.renderer.material = matBowler2;
				}
				else if (PlayerPrefs.GetInt ("TestMode") == 1)
				{
					bowlerRenderer.renderer.material = matBowler2Test;
				}
							
			}
			
			if (countTotal == 13 || countTotal == 31 || countTotal == 49 || countTotal == 67 || countTotal == 85 || countTotal == 103 || countTotal == 121 || countTotal == 139)
			{
				bowlerActiveA = false;
				bowlerActiveB = false;
				bowlerActiveC = true;
				bowlerActiveD = false;
				
				bowlerName = "Bruce Clever";
				bowlerType = "Fast-Medium";
				
				photoBowler1.active = false;
				photoBowler2.active = false;
				photoBowler3.active = true;
				
				bowlerSpeedIndicator.active = false;
				bowlerSpeedIndicator2.active = false;
				bowlerSpeedIndicator3.active = true;
				
				if (PlayerPrefs.GetInt ("TestMode") == 0)
				{
					bowlerRenderer.renderer.material = matBowler3;
				}
				else if (PlayerPrefs.GetInt ("TestMode") == 1)
				{
					bowlerRenderer.renderer.material = matBowler3Test;
				}
			}
			
			if (countTotal == 19 || countTotal == 37 || countTotal == 55 || countTotal == 73 || countTotal == 91 || countTotal == 109 || countTotal == 127 || countTotal == 145)
			{
				bowlerActiveA = true;
				bowlerActiveB = false;
				bowlerActiveC = false;
				bowlerActiveD = false;
				bowlerName = "Chuck Eager";
				bowlerType = "Medium Pace";
				
				
				photoBowler1.active = true;
				photoBowler2.active = false;
				photoBowler3.active = false;
				
				bowlerSpeedIndicator.active = true;
				bowlerSpeedIndicator2.active = false;
				bowlerSpeedIndicator3.active = false;
				
				if (PlayerPrefs.GetInt ("TestMode") == 0)
				{
					bowlerRenderer.renderer.material = matBowler1;
				}
				else if (PlayerPrefs.GetInt ("TestMode") == 1)
				{
					bowlerRenderer.renderer.material = matBowler1Test;
				}
			}
		}
	}
}
