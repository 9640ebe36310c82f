/*
 * Runs the tutorial lesson screen shown between practice sessions. Start marks the game as in
 * tutorial mode, caches tagged GUI items, dresses the batsman in the kit for the saved country,
 * and shows either an interstitial or a video ad. Each frame, Update writes the text and hand
 * symbol for the static TutLevel and handles the back key and the quit button. On a background tap
 * it starts the Training scene for levels 0 to 5; after the last lesson it records the tutorial as
 * done and returns to the main menu. TrainShotResult.Next advances TutLevel and reloads this
 * scene.
 */
using UnityEngine;

using ChartboostSDK;

public class TutorialA : MonoBehaviour {
	
	public Material matAus;	
	public Material matBan;	
	public Material matEng;	
	public Material matInd;	
	public Material matNZ;	
	public Material matPak;	
	public Material matSA;	
	public Material matSL;	
	public Material matWI;
	public GUITexture BGTap;
	public GameObject batsman;
	/// <summary>
	/// Read by TrainShotResult and TrainTiming to turn on tutorial instructions and success
	/// counting.
	/// </summary>
	public static bool TutorialMode;
	
	/// <summary>
	/// Static lesson index from 0 to 6 that survives scene loads; 6 is the completion screen.
	/// </summary>
	public static int TutLevel;
	
	public GUIText tutDesc1;
	public GUIText tutDesc2;
	
	public AudioSource soundClick;
	
	public GUITexture GUIQuit;
	public GUITexture GUIQuitA;
	
	public GUITexture handDown;
	public GUITexture handUp;
	public GUITexture handLeft;
	public GUITexture handRight;
	public GUITexture handTouch;
	
	public GUITexture tick;
	
	void Start () {
		
		BGTap = GameObject.FindGameObjectWithTag("BGTap").GetComponent<GUITexture>();
		
		TutorialMode=true;
		
		GUIQuit = GameObject.FindGameObjectWithTag("GUIQuit").GetComponent<GUITexture>();
		GUIQuitA =GameObject.FindGameObjectWithTag("GUIQuitA").GetComponent<GUITexture>();
		batsman = GameObject.FindWithTag("Batsman");
		
		matAus = Resources.Load("Batsman_Aus", typeof(Material)) as Material;
		matBan = Resources.Load("Batsman_Ban", typeof(Material)) as Material;
		matEng = Resources.Load("Batsman_Eng", typeof(Material)) as Material;
		matInd = Resources.Load("Batsman_Ind", typeof(Material)) as Material;
		matNZ = Resources.Load("Batsman_NZ", typeof(Material)) as Material;
		matPak = Resources.Load("Batsman_Pak", typeof(Material)) as Material;
		matSA = Resources.Load("Batsman_SA", typeof(Material)) as Material;
		matSL = Resources.Load("Batsman_SL", typeof(Material)) as Material;
		matWI = Resources.Load("Batsman_WI", typeof(Material)) as Material;
		
		tutDesc1=GameObject.FindGameObjectWithTag("TutDesc1").GetComponent<GUIText>();
		tutDesc2=GameObject.FindGameObjectWithTag("TutDesc2").GetComponent<GUIText>();
		
		soundClick = GameObject.FindWithTag("SoundClick").audio;
		
		handUp = GameObject.FindGameObjectWithTag("HandUp").GetComponent<GUITexture>();
		handDown = GameObject.FindGameObjectWithTag("HandDown").GetComponent<GUITexture>();
		handLeft = GameObject.FindGameObjectWithTag("HandLeft").GetComponent<GUITexture>();
		handRight = GameObject.FindGameObjectWithTag("HandRight").GetComponent<GUITexture>();
		handTouch = GameObject.FindGameObjectWithTag("HandTouch").GetComponent<GUITexture>();
		
		tick =GameObject.FindGameObjectWithTag("Tick").GetComponent<GUITexture>();
		
		// CountryID 0 to 8 picks one of the nine kits; any other value leaves the batsman's
		// material unchanged.
		if(PlayerPrefs.GetInt("CountryID")==0)
			{
				batsman.renderer.material = matAus;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==1)
			{
				batsman.renderer.material = matBan;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==2)
			{
				batsman.renderer.material = matEng;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==3)
			{
				batsman.renderer.material = matInd;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==4)
			{
				batsman.renderer.material = matNZ;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==5)
			{
				batsman.renderer.material = matPak;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==6)
			{
				batsman.renderer.material = matSA;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==7)
			{
				batsman.renderer.material = matSL;
			}
		
		if(PlayerPrefs.GetInt("CountryID")==8)
			{
				batsman.renderer.material = matWI;
			}
		
		
		
		DeactivateAllSymbols();
		
		GUIQuit.active=false;		
		GUIQuitA.active=false;
		
		// Requests an interstitial ahead of the check below.
		Chartboost.cacheInterstitial(CBLocation.Default);

		// rand is 0, 1 or 2, so the even test passes 2 times in 3. If it passes and at least 60
		// seconds have gone by since startup, the interstitial is shown; otherwise the video ad
		// path runs.
		int rand = UnityEngine.Random.Range(0,3);
		
		if((rand%2==0) && (UnityEngine.Time.time>=60))
		
			Chartboost.showInterstitial(CBLocation.Default);
		else {
		
			AdColony.Configure(
            	"2.2",                // Version number of your app
            	"YOUR_ADCOLONY_APP_ID", // ADC app ID
            	"YOUR_ADCOLONY_ZONE_ID"                   // ADC first zone ID
        				);  
				
				AdColony.ShowVideoAd(
			       "YOUR_ADCOLONY_ZONE_ID"  // ADC Zone ID (String)
			   );
		}
	}
	
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			// The FirstUse key is written only once the tutorial is finished, so until then Back
			// quits the app instead of going to the menu.
			if(!PlayerPrefs.HasKey("FirstUse"))
			{
				Application.Quit();
			} else {
	
		Application.LoadLevel("MenuMain");
		
			}
		}
		
		if (Input.touchCount > 0)
					{
						// Only the first touch is checked.
						Touch thisTouch = Input.touches[0];
						
					if (GUIQuit.HitTest(thisTouch.position))
							{
								if (thisTouch.phase == TouchPhase.Began) 
								{
									// Pressed state: show the highlighted quit texture; the menu
									// loads when the touch ends over the button.
									GUIQuitA.active=true;
									soundClick.audio.Play();
								}
								
								if (thisTouch.phase == TouchPhase.Ended) 
								{
									Application.LoadLevel("MenuMain");
								}
					
							}
							else if (BGTap.HitTest(thisTouch.position))
							{
								
								// Resetting the count makes each lesson need three new successes
								// in TrainTiming's check.
								TrainTiming.goodTutorialShots=0;
								soundClick.audio.Play();
								// Levels 0 to 5 send the player to practice. Past 5, the tutorial
								// is marked done in PlayerPrefs, which turns on the quit button
								// and menu return on later visits.
								if(TutLevel<=5) {
									Application.LoadLevel("Training");
								} if (TutLevel>5) {
									
								PlayerPrefs.SetInt("FirstUse",1);
									
								Application.LoadLevel("MenuMain");
								
								}
							}
					}
		
		
		// The quit button is shown only once the tutorial has been completed.
		if(PlayerPrefs.HasKey("FirstUse"))
		{
			GUIQuit.active=true;
		}
		
		if(TutLevel==0)
		{
			
			tutDesc1.text="Welcome to the Cricket Batting \n Simulator tutorial. You need to \n complete this tutorial before \n you play in a match. \n \n The most crucial skill in batting \n is defending your stumps.";
			tutDesc2.text="Play a defensive shot by gently \ntapping the screen.";
			// Each level hides every symbol and then shows its own hint, so only the current
			// gesture is on screen.
			DeactivateAllSymbols();
			handTouch.active=true;
			
		}
		
		if(TutLevel==1)
		{
			tutDesc1.text="Well Done! \n \n If the ball is not heading for \n the stumps you can leave it alone. \n \n It's not very exciting, but can \n sometimes be the safest option.";
			tutDesc2.text="Leave balls by swiping down \n on your screen";
			DeactivateAllSymbols();
			handDown.active=true;
		}
		
		if(TutLevel==2)
		{
			tutDesc1.text="Very good! \n \n You have defence down pat, \n but you will eventually want to \n score some runs! \n \n If the ball is bouncing close to you, \n you can drive it down the ground.";
			tutDesc2.text="Drive balls by swiping up \n on your screen";
			DeactivateAllSymbols();
			handUp.active=true;
		}
		
		if(TutLevel==3)
		{
			tutDesc1.text="Now lets face some bouncers. \n A bouncer will rise towards your \n throat, and bowlers often bowl \n these to try and intimidate you. \n \n You must learn to avoid \n getting hit!";
			
			tutDesc2.text="Get out of the way of a \n bouncer by swiping down";
			DeactivateAllSymbols();
			handDown.active=true;
		}
		
		if(TutLevel==4)
		{
			tutDesc1.text="A bouncer also gives you the \nopportunity to score quick runs. \n \n You can attack bouncers and \n hook them for 6! \n\n Watch your head!";
			tutDesc2.text="Hook bouncers by swiping left \n on your screen";
			DeactivateAllSymbols();
			handLeft.active=true;
		}
		
		if(TutLevel==5)
		{
			tutDesc1.text="Good! That's not an easy shot. \n \n If the ball is well away from you, \n slash your bat at it to score runs. \n\n This is called an upper cut.";
			tutDesc2.text="Cut balls by swiping right \n on your screen.";
			DeactivateAllSymbols();
			handRight.active=true;
		}
		
		if(TutLevel==6)
		{
			
			tutDesc1.text="Fantastic! You know the basics \n of batting and how to play! \n \n Now get out there, complete \n missions, unlock players, score \n centuries! Have fun, and watch \n the ball!";
			tutDesc2.text="Tutorial Complete!";
			DeactivateAllSymbols();
			tick.active=true;
		}
		
	}
	
	/// <summary>
	/// Hides the five hand hints and the tick.
	/// </summary>
	void DeactivateAllSymbols ()
	{
			handUp.active=false;
			handDown.active=false;
			handLeft.active=false;
			handRight.active=false;
			handTouch.active=false;
			tick.active=false;
	}
	
}
