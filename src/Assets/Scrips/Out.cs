/*
 * Runs the end-of-innings screen. Start may show an interstitial ad, collects the labels, buttons
 * and sounds by tag, and hides the pressed-state button textures. It also saves the score as
 * TopScore when it ties or beats the stored one. Each frame, Update rewrites the over, strike
 * rate, mistakes and total labels from the static game counters, turns taps on the repeat and quit
 * buttons into scene loads, and picks one summary message for the tips label.
 */
using UnityEngine;

public class Out : MonoBehaviour {
	public GUIText readyScreenOver;
	public GUIText readyScreenStrike;
	public GUIText readyScreenMistakes;
	public GUIText readyScreenTotal;
	public GUIText tips;
	public GUITexture GUIQuit;
	public GUITexture GUIQuitA;
	public GUITexture GUIRepeat;
	public GUITexture GUIRepeatA;

	public AudioSource soundMenu;
	public AudioSource soundClick;
	public int adInt;


	public bool adJustShown; 

	// Use this for initialization
	void Start () {
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		// Random.Range with int arguments excludes the upper bound, so adInt is 0, 1 or 2 and
		// comes out even two times in three.
		adInt = Random.Range (0, 3);

		// Chartboost is used only on an even roll, while adJustShown is still false and Time.time
		// has reached 60 seconds; every other case takes the AdColony branch and shows a video ad.
		if (adInt % 2 == 0 && adJustShown == false && Time.time >= 60) {
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			adJustShown = true;
		}
		else {

			AdColony.Configure(/*app version*/"2.2",
			                   /*app id*/"YOUR_ADCOLONY_APP_ID",
				/*interstitial zone*/new string[] {"YOUR_ADCOLONY_ZONE_ID"});
			AdColony.ShowVideoAd ("YOUR_ADCOLONY_ZONE_ID");
			adJustShown = true;
		}
		Debug.Log (adInt);
		Debug.Log (adJustShown);


		GUIQuit = GameObject.FindGameObjectWithTag ("GUIQuit").GetComponent<GUITexture> ();
		GUIQuitA = GameObject.FindGameObjectWithTag ("GUIQuitA").GetComponent<GUITexture> ();
		GUIRepeat = GameObject.FindGameObjectWithTag ("GUIRepeat").GetComponent<GUITexture> ();
		GUIRepeatA = GameObject.FindGameObjectWithTag ("GUIRepeatA").GetComponent<GUITexture> ();
		
		readyScreenOver = GameObject.FindGameObjectWithTag ("GUIReadyScreenOver").GetComponent<GUIText> ();
		readyScreenStrike = GameObject.FindGameObjectWithTag ("GUIReadyScreenStrike").GetComponent<GUIText> ();
		readyScreenMistakes = GameObject.FindGameObjectWithTag ("MistakesValue").GetComponent<GUIText> ();
		readyScreenTotal = GameObject.FindGameObjectWithTag ("GUIReadyScreenTotal").GetComponent<GUIText> ();
		tips = GameObject.FindGameObjectWithTag ("Tips").GetComponent<GUIText> ();

		soundMenu = GameObject.FindWithTag ("SoundMenu").audio;
		soundClick = GameObject.FindWithTag ("SoundClick").audio; 

		// The A textures are the pressed look of each button; they start hidden and are shown when
		// a tap begins on the button.
		GUIQuitA.active = false;
		GUIRepeatA.active = false;

		// GetInt returns 0 for a missing key, so the first finished innings saves its score even
		// when it is 0, and an equal score rewrites the same value.
		if (Timing.scoreCurrent >= PlayerPrefs.GetInt("TopScore")) {
			PlayerPrefs.SetInt ("TopScore", Timing.scoreCurrent);
		}

	}
	
	// Update is called once per frame
	void Update () {

		readyScreenOver.text = ("Over " + GameControl.countOvers + "." + GameControl.countBalls);
		readyScreenStrike.text = GameControl.strikeRateValue.ToString("f1") + "%";
		// Mistakes are shown with one decimal and capped, so 37.46 reads 37.5% and 130 reads 100%.
		if (GameControl.mistakesValue < 100) {
					readyScreenMistakes.text = GameControl.mistakesValue.ToString ("f1") + "%";
		} 
		else if (GameControl.mistakesValue >= 100) {
					readyScreenMistakes.text = "100%";
			}
		
		readyScreenTotal.text = Timing.scoreCurrent.ToString ();

		// Only the first touch is read. Touching down on a button shows its pressed texture and
		// plays a click. Lifting on the same button loads Main to replay or MenuMain to quit. A
		// finger lifted elsewhere loads nothing and leaves the pressed texture showing.
		if (Input.touchCount>0) {

			Touch touch =Input.touches [0];
			
			if (GUIRepeat.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Began) {
					GUIRepeatA.active = true;
					soundClick.audio.Play();
				}
				if (touch.phase == TouchPhase.Ended) {
					GUIRepeatA.active = false; 
					Application.LoadLevel ("Main");
				}
			}
			if (GUIQuit.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Began) {
					GUIQuitA.active = true;
					soundClick.audio.Play();
				}
				if (touch.phase == TouchPhase.Ended) {
					Application.LoadLevel ("MenuMain"); 
					GUIQuitA.active = false;
				}
			}
		}





		// The first matching branch wins, so the order sets priority: retired hurt, then a duck,
		// then exactly 50 or 99, then mistakes of 50% or more, and only then the score bands.
		// Example: 50 runs gives "Unlucky!" rather than a 50-band message, and 95 runs with 60%
		// mistakes gives the tutorial hint.
		if (GameControl.batterHit == 4 ) {
			tips.text = ("Retired Hurt.");
				}
		else if (Timing.scoreCurrent == 0) {
			tips.text = "Gone for a Duck!";
				}
				else if (Timing.scoreCurrent == 99 || Timing.scoreCurrent == 50) {
					tips.text = "Unlucky!";
				}
				else if (GameControl.mistakesValue >= 50) {
			tips.text = "The tutorial can help you\n understand which shots to play \n and when";
				}
				else if (Timing.scoreCurrent >= 90 && Timing.scoreCurrent < 99) {
					tips.text = "Stay positive through the 90’s";
				}
				else if (Timing.scoreCurrent >= 200) {
			tips.text = "Double century! \n The bowlers had no answer!";
				}
				else if (Timing.scoreCurrent >= 100) {
				// Each score band splits on strike rate and on mistakes at 25%; the century band
				// uses a strike rate of 100 and the lower bands use 150. Example: 120 runs at a
				// strike rate of 110 with 20% mistakes gives the amazing-concentration message.
				if (GameControl.strikeRateValue >= 100 && GameControl.mistakesValue <= 25) {
			tips.text = "Century! Amazing concentration \n and impressive shot selection!";
					}
				else if (GameControl.strikeRateValue >= 100 && GameControl.mistakesValue > 25) {
			tips.text = "An edge of your seat 100! \n A few wild swings!";
					}
				else if (GameControl.strikeRateValue < 100 && GameControl.mistakesValue <= 25) {
					tips.text = "A very patient century!";
					}
				else if (GameControl.strikeRateValue < 100 && GameControl.mistakesValue > 25) {
					tips.text = "100 Runs! \n Keep working on your shots ";
					}
				}
				else if (Timing.scoreCurrent >= 50 && Timing.scoreCurrent < 90) {
				if (GameControl.strikeRateValue >= 150 && GameControl.mistakesValue <= 25) {
					tips.text = "Blistering 50.\n Excellent quick scoring and shot selection";
					}
					else if (GameControl.strikeRateValue >= 150 && GameControl.mistakesValue > 25) {
					tips.text = "Quick 50 \n Keep working on your \n shot selection";
					}
					else if (GameControl.strikeRateValue < 150 && GameControl.mistakesValue <= 25) {
					tips.text = "Solid 50 ";
					}
					else if (GameControl.strikeRateValue < 150 && GameControl.mistakesValue > 25) {
					tips.text = "50 Runs. \n Keep working on your shots ";
					}
				}
				else if (Timing.scoreCurrent >= 20 && Timing.scoreCurrent < 50) {
				if (GameControl.strikeRateValue >= 150 && GameControl.mistakesValue <= 25) {
					tips.text = "Excellent start.\n Keep concentrating!";
					}
					else if (GameControl.strikeRateValue >= 150 && GameControl.mistakesValue > 25) {
					tips.text = "Always safer to be extra careful \n early in your innings";
					}
					else if (GameControl.strikeRateValue < 150 && GameControl.mistakesValue <= 25) {
					tips.text = "Solid start. Only takes \n one good ball to be out!";
					}
					else if (GameControl.strikeRateValue < 150 && GameControl.mistakesValue > 25) {
					tips.text = "Watch the ball from \n the bowlers hand ";
					}
				}
				else if (Timing.scoreCurrent >= 10 && Timing.scoreCurrent < 20) {
					tips.text = "Tip: Duck under bouncers until \n you are confident enough to \n hook them for 6 ";
				}
				else if (Timing.scoreCurrent < 10) {
					tips.text = "Keep at it, the big scores will come! ";
				}
		


		}
	}
