/*
 * Runs the main menu: it caches tagged menu widgets, restores saved settings and trophies, and
 * turns touches into scene changes and setting toggles. Start looks up each widget by tag, so
 * Update depends on Start having run and on every tag existing in the scene. Start also writes
 * defaults for TopScore, ControlType and Graphics and hides the pressed-state overlays. Update
 * refreshes the difficulty title and score line each frame, quits on Escape, and reads only the
 * first touch. Most buttons light their overlay and play the menu sound when a touch begins and
 * load their scene when it ends; the play areas and the two setting buttons act as soon as the
 * touch begins.
 */
using UnityEngine;

public class MenuMenu : MonoBehaviour {

	/// <summary>
	/// Each buttonX has a matching buttonXA overlay that is shown while that button is pressed;
	/// trophy6 to trophy10 follow the mission6Complete to mission10Complete flags.
	/// </summary>
	public GUITexture playHit,playHit2,buttonTrain,buttonTrainA,buttonMissions,buttonMissionsA,buttonPlayer,buttonPlayerA,buttonHelp,buttonHelpA,trophy6,trophy7,trophy8,trophy9,trophy10,buttonDifficult,buttonDifficultA;
	public GameObject batsman;

	public GUITexture controlsButton,graphicsButton;
	/// <summary>
	/// Static, so other scripts can read the chosen controls and graphics without a reference to
	/// this menu; they mirror the ControlType and Graphics preferences and keep their values across
	/// scene loads.
	/// </summary>
	public static int controlTypeInt;
	public static int graphicsInt;

	public AudioSource soundMenu;
	public Animation playerScreenBatter;
	public GUIText titleName,topScore;
	public GUIText controlsButtonText,graphicsButtonText;

	public Material matAus,matBan,matEng,matInd,matNZ,matPak,matSA,matSL,matWI;

	// Use this for initialization
	void Start () {

		playHit = GameObject.FindGameObjectWithTag("PlayHit").GetComponent<GUITexture>();
		playHit2 = GameObject.FindGameObjectWithTag("PlayHit2").GetComponent<GUITexture>();

		batsman = GameObject.FindWithTag("Batsman");

		buttonDifficult = GameObject.FindGameObjectWithTag("ButtonDifficult").GetComponent<GUITexture>();
		buttonDifficultA = GameObject.FindGameObjectWithTag("ButtonDifficultA").GetComponent<GUITexture>();
		buttonTrain = GameObject.FindGameObjectWithTag("TrainButton").GetComponent<GUITexture>();
		buttonTrainA = GameObject.FindGameObjectWithTag("ButtonTrainA").GetComponent<GUITexture>();
		buttonHelp = GameObject.FindGameObjectWithTag("ButtonTutorial").GetComponent<GUITexture>();
		buttonHelpA = GameObject.FindGameObjectWithTag("ButtonTutorialA").GetComponent<GUITexture>();
		buttonPlayer = GameObject.FindGameObjectWithTag("ButtonPlayer").GetComponent<GUITexture>();
		buttonPlayerA = GameObject.FindGameObjectWithTag("ButtonPlayerA").GetComponent<GUITexture>();
		buttonMissions = GameObject.FindGameObjectWithTag("ButtonMissions").GetComponent<GUITexture>();
		buttonMissionsA = GameObject.FindGameObjectWithTag("ButtonMissionsA").GetComponent<GUITexture>();
		playerScreenBatter = GameObject.FindWithTag ("PlayerScreenBatter").animation;
		// Looping makes the batter's Animation1 clip repeat for as long as the menu is open.
		playerScreenBatter.wrapMode = WrapMode.Loop;
		playerScreenBatter.Play ("Animation1");
		soundMenu = GameObject.FindWithTag ("SoundMenu").audio;

		buttonPlayerA.active = false;
		buttonHelpA.active = false;
		buttonMissionsA.active = false;
		buttonTrainA.active = false;
		titleName = GameObject.FindGameObjectWithTag ("TitleName").GetComponent<GUIText> ();
		topScore = GameObject.FindGameObjectWithTag ("MenuTopScore").GetComponent<GUIText> ();

		controlsButtonText = GameObject.FindGameObjectWithTag("ControlsButtonText").GetComponent<GUIText>();
		controlsButton = GameObject.FindGameObjectWithTag("ControlsButton").GetComponent<GUITexture>();
		graphicsButton = GameObject.FindGameObjectWithTag("GraphicsButton").GetComponent<GUITexture>();
		graphicsButtonText = GameObject.FindGameObjectWithTag("GraphicsText").GetComponent<GUIText>();

		trophy6 = GameObject.FindGameObjectWithTag("Trophy6").GetComponent<GUITexture>();
		trophy7 = GameObject.FindGameObjectWithTag("Trophy7").GetComponent<GUITexture>();
		trophy8 = GameObject.FindGameObjectWithTag("Trophy8").GetComponent<GUITexture>();
		trophy9 = GameObject.FindGameObjectWithTag("Trophy9").GetComponent<GUITexture>();
		trophy10 = GameObject.FindGameObjectWithTag("Trophy10").GetComponent<GUITexture>();

		matAus = Resources.Load("Batsman_Aus", typeof(Material)) as Material;
		matBan = Resources.Load("Batsman_Ban", typeof(Material)) as Material;
		matEng = Resources.Load("Batsman_Eng", typeof(Material)) as Material;
		matInd = Resources.Load("Batsman_Ind", typeof(Material)) as Material;
		matNZ = Resources.Load("Batsman_NZ", typeof(Material)) as Material;
		matPak = Resources.Load("Batsman_Pak", typeof(Material)) as Material;
		matSA = Resources.Load("Batsman_SA", typeof(Material)) as Material;
		matSL = Resources.Load("Batsman_SL", typeof(Material)) as Material;
		matWI = Resources.Load("Batsman_WI", typeof(Material)) as Material;

		// Trophies start hidden and are shown only for missions whose completion flag is exactly
		// 1.
		trophy6.active = false;
		trophy7.active = false;
		trophy8.active = false;
		trophy9.active = false;
		trophy10.active = false;

		if (PlayerPrefs.GetInt ("mission6Complete") == 1) {
			trophy6.active = true;
		}
		
		if (PlayerPrefs.GetInt ("mission7Complete") == 1) {
			trophy7.active = true;
		}
		
		if (PlayerPrefs.GetInt ("mission8Complete") == 1) {
			trophy8.active = true;
		}
		
		if (PlayerPrefs.GetInt ("mission9Complete") == 1) {
			trophy9.active = true;
		}
		
		if (PlayerPrefs.GetInt ("mission10Complete") == 1) {
			trophy10.active = true;
		}

		// Same CountryID-to-kit mapping that Initialise uses for TestMode 0. A missing CountryID
		// reads as 0 and shows the Australian kit; a value above 8 leaves the material unchanged.
		if (PlayerPrefs.GetInt ("CountryID") == 0) {
			batsman.renderer.material = matAus;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 1) {
			batsman.renderer.material = matBan;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 2) {
			batsman.renderer.material = matEng;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 3) {
			batsman.renderer.material = matInd;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 4) {
			batsman.renderer.material = matNZ;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 5) {
			batsman.renderer.material = matPak;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 6) {
			batsman.renderer.material = matSA;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 7) {
			batsman.renderer.material = matSL;
		}
		
		if (PlayerPrefs.GetInt ("CountryID") == 8) {
			batsman.renderer.material = matWI;
		}

		// Defaults are written only when a key is missing, so saved choices survive, and the reads
		// below always find a value.
		if (!PlayerPrefs.HasKey ("TopScore")) {
			PlayerPrefs.SetInt ("TopScore", 0);
		}

		if (!PlayerPrefs.HasKey ("ControlType")) {
			PlayerPrefs.SetInt("ControlType",0);
		}

		if (!PlayerPrefs.HasKey ("Graphics")) {
			PlayerPrefs.SetInt("Graphics",0);
		}

		buttonDifficultA.active = false;

		// A stored value other than 0 or 1 leaves the label as authored in the scene and the
		// static int at its previous value.
		if (PlayerPrefs.GetInt ("ControlType") == 0) {
			controlsButtonText.text = "SWIPE";
			controlTypeInt = 0;
		}
		
		if (PlayerPrefs.GetInt ("ControlType") == 1) {
			controlsButtonText.text = "BUTTON";
			controlTypeInt = 1;
		}

		if (PlayerPrefs.GetInt ("Graphics") == 0) {
			graphicsButtonText.text = "HIGH GRAPHICS";
			graphicsInt = 0;
		}
		
		if (PlayerPrefs.GetInt ("Graphics") == 1) {
			graphicsButtonText.text = "LOW GRAPHICS";
			graphicsInt = 1;
		}

	}

	void Update () {

		// Checked every frame, so the title follows Difficulty as soon as it changes; any value
		// other than 1 or 2 leaves the last text shown.
		if (PlayerPrefs.GetInt ("Difficulty") == 1) {
			titleName.text = "EASY";
		}

		if (PlayerPrefs.GetInt ("Difficulty") == 2) {
			titleName.text = "REAL";
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}

		// With TopScore 42 this shows "Batter: ", the saved PlayerName, five spaces, then "Top
		// Score: 42".
		topScore.text = "Batter: " + PlayerPrefs.GetString("PlayerName") +"     Top Score: " + PlayerPrefs.GetInt ("TopScore").ToString ();

			if(Input.touchCount > 0)
			{
				// Only the first touch is read; other fingers are ignored.
				Touch myTouch = Input.touches[0];

				if(myTouch.phase == TouchPhase.Began)
				{
					// Either play area loads Main at touch-down, with no pressed overlay.
					if(playHit.HitTest(myTouch.position) || playHit2.HitTest(myTouch.position))
					{

						Application.LoadLevel("Main");
						soundMenu.audio.Play();
					}
				}

				// Began and Ended are each tested against the button's area on their own, so the
				// scene loads whenever a touch lifts over the button, wherever it began.
				if(buttonPlayer.HitTest(myTouch.position)){
					if(myTouch.phase == TouchPhase.Began)
					{
						buttonPlayerA.active = true;
						soundMenu.audio.Play();
					}

					if(myTouch.phase == TouchPhase.Ended)
					{
						buttonPlayerA.active = false;
						Application.LoadLevel("MenuPlayer");
					}
				}

				if(buttonTrain.HitTest(myTouch.position))
				{
					if(myTouch.phase == TouchPhase.Began)
					{
						buttonTrainA.active = true;
						soundMenu.audio.Play();
					}
					
					if(myTouch.phase == TouchPhase.Ended)
					{
						buttonTrainA.active = false;
						// Sets TutorialA's static state before Training loads; because the fields
						// are static, they still hold these values when that scene starts.
						TutorialA.TutorialMode = false;
						TutorialA.TutLevel = 100;
						Application.LoadLevel ("Training");
					}
				}

				if(buttonMissions.HitTest(myTouch.position))
				{
					if(myTouch.phase == TouchPhase.Began)
					{
						buttonMissionsA.active = true;
						soundMenu.audio.Play();
					}
					
					if(myTouch.phase == TouchPhase.Ended)
					{
						buttonMissionsA.active = false;
						Application.LoadLevel("MenuMissions");
					}
				}

				if(buttonHelp.HitTest(myTouch.position))
				{
					if(myTouch.phase == TouchPhase.Began)
					{
						buttonHelpA.active = true;
						soundMenu.audio.Play();
					}
					
					if(myTouch.phase == TouchPhase.Ended)
					{
						buttonHelpA.active = false;
						TutorialA.TutLevel = 0; // Lesson.... 0 counts on the Tutorial A's being the first Lessons - start at 0 = Tutorial A0!
						Application.LoadLevel ("TutorialA");
					}
				}

				if(buttonDifficult.HitTest(myTouch.position))
				{
					if(myTouch.phase == TouchPhase.Began)
					{
						buttonDifficultA.active = true;
						soundMenu.audio.Play();
					}
					
					if(myTouch.phase == TouchPhase.Ended)
					{
						buttonDifficultA.active = false;
						Application.LoadLevel ("Difficulty");
					}
				}

				if (controlsButton.HitTest (myTouch.position)) {

					if(myTouch.phase == TouchPhase.Began){

						// The else-if makes one tap flip the setting once; two separate ifs would
						// see the value just written and flip it back in the same frame.
						if (PlayerPrefs.GetInt ("ControlType") == 0) {
							PlayerPrefs.SetInt("ControlType",1);
							controlsButtonText.text = "BUTTON";
							controlTypeInt = 1;
							soundMenu.audio.Play();
						} else if (PlayerPrefs.GetInt ("ControlType") == 1) {
							PlayerPrefs.SetInt("ControlType",0);
							controlsButtonText.text = "SWIPE";
							controlTypeInt = 0;
							soundMenu.audio.Play();
						}

					}

				}

				// Same toggle as the controls button, applied to Graphics and graphicsInt: 0 shows
				// HIGH GRAPHICS and 1 shows LOW GRAPHICS.
				if (graphicsButton.HitTest (myTouch.position)) {
					
					if(myTouch.phase == TouchPhase.Began){
						
						if (PlayerPrefs.GetInt ("Graphics") == 0) {
							PlayerPrefs.SetInt("Graphics",1);
							graphicsButtonText.text = "LOW GRAPHICS";
							graphicsInt = 1;
							soundMenu.audio.Play();
						} else if (PlayerPrefs.GetInt ("Graphics") == 1) {
							PlayerPrefs.SetInt("Graphics",0);
							graphicsButtonText.text = "HIGH GRAPHICS";
							graphicsInt = 0;
							soundMenu.audio.Play();
						}
						
					}
					
				}


			}
	
	}

}
