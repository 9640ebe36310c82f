/*
 * Runs a player-select screen where the user steps through nine countries and sees that country's
 * flag and batsman material, along with a first name drawn at random from that country's list.
 * Start finds scene objects by tag, loads materials from Resources, restores the saved CountryID
 * and picks a first name. Update then redraws the selection every frame from CountryID and checks
 * the first touch against each button. Five countries stay locked until a matching
 * missionNComplete key in PlayerPrefs equals 1, and while one is shown Play and Back ignore
 * touches. The chosen name and CountryID are written to PlayerPrefs on every change.
 */
using UnityEngine;

public class MenuPlayerSelect : MonoBehaviour {
	public GUITexture test;
	/// <summary>
	/// Shown whenever TestMode is 1 and hidden when it is 0, both in Start and when the test
	/// texture is touched.
	/// </summary>
	public GUITexture testA;
	public GameObject batsman;
	public GUITexture buttonPlay;
	/// <summary>
	/// Each texture ending in A lies over its button: it is shown on touch Began and hidden on
	/// Ended, and the Play and Back ones are also forced on while a locked country is shown.
	/// </summary>
	public GUITexture buttonPlayA;
	public GUITexture buttonBack;
	public GUITexture buttonBackA;
	public GUITexture buttonChooseNew;
	public GUITexture buttonChooseNewA;
	public GUITexture buttonUp;
	public GUITexture buttonUpA;
	public GUITexture buttonDown;
	public GUITexture buttonDownA;
	public GUITexture padlock;
	public GUIText randomName;
	public Animation playerScreenBatter;
	/// <summary>
	/// Index of the selected country, 0 to 8 in the order of the flag fields below (0 Aus through 8
	/// WI); Up and Down wrap it within that range, and every change is copied to the CountryID
	/// PlayerPrefs key.
	/// </summary>
	public int CountryID;
	public int country3Avail;
	/// <summary>
	/// Drawn with the int form of Random.Range(0,10), which excludes 10, so it covers 0 to 9 and
	/// always fits the ten-slot name array.
	/// </summary>
	public int randomNameInd;
	/// <summary>
	/// Set every frame by Update: false while the shown country is locked, which makes Play and
	/// Back ignore touches.
	/// </summary>
	public bool buttonsEnabled;
	/// <summary>
	/// Latch for disableAButtonsOnce: once that method has hidden the Play and Back overlays it is
	/// true, and only an Up or Down press clears it again.
	/// </summary>
	public bool RstButton;
	public GUITexture flagAus;
	public GUITexture flagBan;
	public GUITexture flagEng;
	public GUITexture flagInd;
	public GUITexture flagNZ;
	public GUITexture flagPak;
	public GUITexture flagSA;
	public GUITexture flagSL;
	public GUITexture flagWI;
	public AudioSource soundMenu;
	public AudioSource soundClick;
	public Material matAus;
	public Material matBan;
	public Material matEng;
	public Material matInd;
	public Material matNZ;
	public Material matPak;
	public Material matSA;
	public Material matSL;
	public Material matWI;
	public Material matNull;
	public Material matTestWhite;
	public Material matTestBrown;
	public Material matTestBlack; 
	/// <summary>
	/// Holds the ten first names of the current country, refilled by RandomName; Start allocates it
	/// before the first fill.
	/// </summary>
	public string[] randomNamesSelection;
	
	
	/// <summary>
	/// Unity runs this before the first Update, which relies on every field assigned here, above
	/// all the tagged objects and the allocated name array.
	/// </summary>
	void Start () {
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the TestMode 0
		// branch and hides the test overlay; any other value leaves testA as the scene has it.
		if (PlayerPrefs.GetInt("TestMode") == 1) {
			testA.active = true;
		} else if (PlayerPrefs.GetInt("TestMode") == 0) {
			testA.active = false;
		}

		// Each tag must be present in the scene: with no match the lookup returns null and the
		// chained GetComponent call throws, ending Start early.
		buttonPlay = GameObject.FindGameObjectWithTag("ButtonPlay").GetComponent<GUITexture>();
		buttonPlayA = GameObject.FindGameObjectWithTag("ButtonPlayA").GetComponent<GUITexture>();
		buttonBack = GameObject.FindGameObjectWithTag("ButtonBack").GetComponent<GUITexture>();
		buttonBackA= GameObject.FindGameObjectWithTag("GUIBackA").GetComponent<GUITexture>();
		buttonChooseNew = GameObject.FindGameObjectWithTag("ButtonChooseNew").GetComponent<GUITexture>();
		buttonChooseNewA= GameObject.FindGameObjectWithTag("ButtonChooseNewA").GetComponent<GUITexture>();
		buttonUp = GameObject.FindGameObjectWithTag("ButtonUp").GetComponent<GUITexture>();
		buttonUpA = GameObject.FindGameObjectWithTag("GUIUpA").GetComponent<GUITexture>();
		buttonDown = GameObject.FindGameObjectWithTag("ButtonDown").GetComponent<GUITexture>();
		buttonDownA = GameObject.FindGameObjectWithTag("GUIDownA").GetComponent<GUITexture>();
		padlock = GameObject.FindGameObjectWithTag("PadlockSetup").GetComponent<GUITexture>(); 
		randomName = GameObject.FindGameObjectWithTag("RandomName").GetComponent<GUIText>();
		soundMenu = GameObject.FindWithTag("SoundMenu").audio;
		soundClick = GameObject.FindWithTag("SoundClick").audio;
		flagAus = GameObject.FindGameObjectWithTag("FlagAus").GetComponent<GUITexture>();
		flagBan = GameObject.FindGameObjectWithTag("FlagBan").GetComponent<GUITexture>();
		flagEng = GameObject.FindGameObjectWithTag("FlagEng").GetComponent<GUITexture>();
		flagInd = GameObject.FindGameObjectWithTag("FlagInd").GetComponent<GUITexture>();
		flagNZ = GameObject.FindGameObjectWithTag("FlagNZ").GetComponent<GUITexture>();
		flagPak = GameObject.FindGameObjectWithTag("FlagPak").GetComponent<GUITexture>();
		flagSA = GameObject.FindGameObjectWithTag("FlagSA").GetComponent<GUITexture>();
		flagSL = GameObject.FindGameObjectWithTag("FlagSL").GetComponent<GUITexture>();
		flagWI = GameObject.FindGameObjectWithTag("FlagWI").GetComponent<GUITexture>();
		
		// The batter animation loops Animation1 for as long as this screen is open.
		playerScreenBatter = GameObject.FindWithTag("PlayerScreenBatter").animation;
		playerScreenBatter.animation.wrapMode = WrapMode.Loop;
		playerScreenBatter.animation.Play("Animation1");
		
		batsman = GameObject.FindWithTag("Batsman");
		padlock.active = false;
		
		// Materials are loaded by asset name from a Resources folder; the as cast yields null if
		// the asset is not found.
		matAus = Resources.Load("Batsman_Aus", typeof(Material)) as Material;
		matBan = Resources.Load("Batsman_Ban", typeof(Material)) as Material;
		matEng = Resources.Load("Batsman_Eng", typeof(Material)) as Material;
		matInd = Resources.Load("Batsman_Ind", typeof(Material)) as Material;
		matNZ = Resources.Load("Batsman_NZ", typeof(Material)) as Material;
		matPak = Resources.Load("Batsman_Pak", typeof(Material)) as Material;
		matSA = Resources.Load("Batsman_SA", typeof(Material)) as Material;
		matSL = Resources.Load("Batsman_SL", typeof(Material)) as Material;
		matWI = Resources.Load("Batsman_WI", typeof(Material)) as Material;
		matTestWhite = Resources.Load("Batsman_TestWhite", typeof(Material)) as Material;
		matTestBrown = Resources.Load("Batsman_TestBrown", typeof(Material)) as Material;
		matTestBlack = Resources.Load("Batsman_TestBlack", typeof(Material)) as Material;
		matNull = Resources.Load("Batsman_Null", typeof(Material)) as Material;
		
		// Ten slots, matching the ten names each country list in RandomName writes and the 0 to 9
		// range of randomNameInd.
		randomNamesSelection = new string[10];
		randomName.text = PlayerPrefs.GetString("PlayerName");

		buttonsEnabled = true;
		
		// A missing key is created with 0, so a first visit starts at country 0 and later reads
		// find the key.
		if (PlayerPrefs.HasKey("CountryID")) {
			CountryID = PlayerPrefs.GetInt("CountryID");
		} else if (!(PlayerPrefs.HasKey("CountryID"))){
			PlayerPrefs.SetInt("CountryID",0);
			CountryID=0;
		}
		
		// All overlays start hidden so no button looks pressed before it is touched.
		buttonPlayA.active = false;
		buttonBackA.active = false;
		buttonChooseNewA.active = false;
		buttonChooseNewA.active = false;
		buttonUpA.active = false;
		buttonDownA.active = false;
		RstButton = false;
		// RandomName reads CountryID, so it has to follow the restore above; the draw below then
		// picks from that country's list, e.g. index 3 with CountryID 0 gives Matthew.
		RandomName();
		
		randomNameInd=Random.Range(0,10);
		
		randomName.text = randomNamesSelection[randomNameInd];
		PlayerPrefs.SetString("PlayerName",randomNamesSelection[randomNameInd]);
		
		PlayerPrefs.SetInt("CountryID",CountryID);
		
	}
		
	/// <summary>
	/// Works in two parts each frame: first it redraws the screen for CountryID, then it reads the
	/// first touch. Because the redraw comes first, a name a touch writes onto a locked country is
	/// replaced with LOCKED on the next frame.
	/// </summary>
	void Update () {
		// Each branch shows only its own flag. In test mode the batsman gets one of three test
		// materials instead of the country one: white for 0, 2, 4 and 6, brown for 1, 3, 5 and 7,
		// black for 8.
		if (CountryID == 0) {
			flagAus.active = true;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			padlock.active = false;
			buttonsEnabled = true;
			
			// Only this branch refills the list every frame; country 0's list is the same each
			// time, so the shown name does not change.
			RandomName();
			
			disableAButtonsOnce();
			if (PlayerPrefs.GetInt("TestMode") ==0) {
			batsman.renderer.material = matAus;
			} else if (PlayerPrefs.GetInt("TestMode") ==1) {
			batsman.renderer.material = matTestWhite;
			}
		}
		
		if (CountryID == 1) {
			flagAus.active = false;
			flagBan.active = true;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			padlock.active = false;
			buttonsEnabled = true;
			disableAButtonsOnce();
			if (PlayerPrefs.GetInt("TestMode") ==0) {
			batsman.renderer.material = matBan;
			} else if (PlayerPrefs.GetInt("TestMode") ==1) {
			batsman.renderer.material = matTestBrown;
			}
		}
		
		if (CountryID == 2) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = true;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			// England opens when mission4Complete is 1; the missing-key default of 0 keeps it
			// locked. The other locked countries follow the same shape with their own key: 4 uses
			// mission5Complete, 5 mission3Complete, 6 mission1Complete and 7 mission2Complete.
			if (PlayerPrefs.GetInt("mission4Complete") == 1) {
				padlock.active = false;
				buttonsEnabled = true;
				// On the first frame of an unlocked country after a locked one, this hides the
				// Play and Back overlays the locked branch turned on.
				disableAButtonsOnce();
				if (PlayerPrefs.GetInt("TestMode") ==0) {
					batsman.renderer.material = matEng;
				} else if (PlayerPrefs.GetInt("TestMode") ==1) {
					batsman.renderer.material = matTestWhite;
				}
			} else {
			// Locked: the batsman gets matNull and the padlock and LOCKED text replace the name.
			// Play and Back overlays are forced on alongside buttonsEnabled false, so both buttons
			// look unavailable.
			batsman.renderer.material = matNull;
			padlock.active = true;
			randomName.text = "LOCKED";
			buttonsEnabled = false;
			buttonPlayA.active = true;
			buttonBackA.active = true;
			}
		}
		
		if (CountryID == 3) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = true;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			padlock.active = false;
			buttonsEnabled = true;
			disableAButtonsOnce();
			if (PlayerPrefs.GetInt("TestMode") ==0) {
				batsman.renderer.material = matInd;
			} else if (PlayerPrefs.GetInt("TestMode") ==1) {
				batsman.renderer.material = matTestBrown;
			}
		}
		
		if (CountryID == 4) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = true;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			if (PlayerPrefs.GetInt("mission5Complete") == 1) {
				padlock.active = false;
				buttonsEnabled = true;
				disableAButtonsOnce();
				if (PlayerPrefs.GetInt("TestMode") ==0) {
					batsman.renderer.material = matNZ;
				} else if (PlayerPrefs.GetInt("TestMode") ==1) {
					batsman.renderer.material = matTestWhite;
				}
			} else {
			batsman.renderer.material = matNull;
			padlock.active = true;
			randomName.text = "LOCKED";
			buttonsEnabled = false;
			buttonPlayA.active = true;
			buttonBackA.active = true;
			}
		}
		
		if (CountryID == 5) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = true;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = false;
			if (PlayerPrefs.GetInt("mission3Complete") == 1) {
				padlock.active = false;
				buttonsEnabled = true;
				disableAButtonsOnce();
				if (PlayerPrefs.GetInt("TestMode") ==0) {
					batsman.renderer.material = matPak;
				} else if (PlayerPrefs.GetInt("TestMode") ==1) {
					batsman.renderer.material = matTestBrown;
				}
			} else {
			batsman.renderer.material = matNull;
			padlock.active = true;
			randomName.text = "LOCKED";
			buttonsEnabled = false;
			buttonPlayA.active = true;
			buttonBackA.active = true;
			}
		}
		
		if (CountryID == 6) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = true;
			flagSL.active = false;
			flagWI.active = false;
			if (PlayerPrefs.GetInt("mission1Complete") == 1) {
				padlock.active = false;
				buttonsEnabled = true;
				disableAButtonsOnce();
				if (PlayerPrefs.GetInt("TestMode") ==0) {
					batsman.renderer.material = matSA;
				} else if (PlayerPrefs.GetInt("TestMode") ==1) {
					batsman.renderer.material = matTestWhite;
				}
			} else {
			batsman.renderer.material = matNull;
			padlock.active = true;
			randomName.text = "LOCKED";
			buttonsEnabled = false;
			buttonPlayA.active = true;
			buttonBackA.active = true;
			}
		}
		
		if (CountryID == 7) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = true;
			flagWI.active = false;
			if (PlayerPrefs.GetInt("mission2Complete") == 1) {
				padlock.active = false;
				buttonsEnabled = true;
				disableAButtonsOnce();
				if (PlayerPrefs.GetInt("TestMode") ==0) {
					batsman.renderer.material = matSL;
				} else if (PlayerPrefs.GetInt("TestMode") ==1) {
					batsman.renderer.material = matTestBrown;
				}
			} else {
			batsman.renderer.material = matNull;
			padlock.active = true;
			randomName.text = "LOCKED";
			buttonsEnabled = false;
			buttonPlayA.active = true;
			buttonBackA.active = true;
			}
		}
		
		// A CountryID outside 0 to 8 matches none of these branches, leaving the flags, padlock
		// and material as the previous frame set them.
		if (CountryID == 8) {
			flagAus.active = false;
			flagBan.active = false;
			flagEng.active = false;
			flagInd.active = false;
			flagNZ.active = false;
			flagPak.active = false;
			flagSA.active = false;
			flagSL.active = false;
			flagWI.active = true;
			padlock.active = false;
			buttonsEnabled = true;
			disableAButtonsOnce();
			if (PlayerPrefs.GetInt("TestMode") ==0) {
				batsman.renderer.material = matWI;
			} else if (PlayerPrefs.GetInt("TestMode") == 1) {
				batsman.renderer.material = matTestBlack;
			}
		} 
		
		
		
		// Only the first touch is read. Each button reacts to two phases: on Began it shows its
		// overlay and plays a sound, on Ended it acts. A touch that begins on a button and ends
		// off it leaves the overlay shown.
		if (Input.touchCount > 0){
			   Touch aTouch = Input.touches[0];
			   
			   // Up and Down are not gated by buttonsEnabled, so the user can move past locked
			   // countries.
			   if (buttonUp.HitTest(aTouch.position)) {
					if (aTouch.phase == TouchPhase.Began){
						buttonUpA.active = true;
								soundClick.audio.Play();	
					}
					if (aTouch.phase == TouchPhase.Ended){
						
						buttonUpA.active = false;
							// Wraps forward: from 8 the increment gives 9, which is reset to 0.
							CountryID++;
							if (CountryID == 9) {
								CountryID = 0;	
							}
							
							// The list is refilled before the draw so the new name comes from the
							// new country. Clearing RstButton lets disableAButtonsOnce hide the
							// overlays again if this move lands on an unlocked country.
							RandomName();
							
							RstButton = false;
						
						randomNameInd=Random.Range(0,10);
						
						randomName.text = randomNamesSelection[randomNameInd];
						PlayerPrefs.SetString("PlayerName",randomNamesSelection[randomNameInd]);
						// The name is saved even when the new country is locked, though the screen
						// shows LOCKED.
						PlayerPrefs.SetInt("CountryID",CountryID);	
					
					}
				}
			
			      if(buttonDown.HitTest(aTouch.position)) {
					if (aTouch.phase == TouchPhase.Began){
						buttonDownA.active = true;
								soundClick.audio.Play();	
					}
					
					
					if (aTouch.phase == TouchPhase.Ended){
						
						buttonDownA.active = false;
							// Wraps backward: from 0 the decrement gives -1, which becomes 8.
							CountryID--;
							if (CountryID == -1) {
								CountryID = 8;	
							}
							
							RstButton = false;
							
							RandomName();
							
						randomNameInd=Random.Range(0,10);
						
						randomName.text = randomNamesSelection[randomNameInd];
						PlayerPrefs.SetString("PlayerName",randomNamesSelection[randomNameInd]);
						PlayerPrefs.SetInt("CountryID",CountryID);
						
						
					}
				}
			
				// Back needs buttonsEnabled, so it does nothing while a locked country is shown.
				if (buttonsEnabled && buttonBack.HitTest(aTouch.position)) {
					if (aTouch.phase == TouchPhase.Began){
						buttonBackA.active = true;
								soundMenu.audio.Play();
					}
				
					if (aTouch.phase == TouchPhase.Ended){
						// Without the FirstUse key the Ended phase does nothing, so Back cannot
						// leave this screen until FirstUse has been set.
						if (PlayerPrefs.HasKey("FirstUse")) {
						buttonBackA.active = false;
						Application.LoadLevel("MenuMain");
						}
					
					}
				}

			// Still inside the touch block: on any touch while FirstUse is absent, the Back
			// overlay is turned on to mark that button as unavailable.
			if (PlayerPrefs.HasKey("FirstUse")==false) {
						buttonBackA.active = true;
					}
			
				if (buttonsEnabled && buttonPlay.HitTest(aTouch.position)) {
					if (aTouch.phase == TouchPhase.Began){
						buttonPlayA.active = true;
								soundMenu.audio.Play();
					}
				
					if (aTouch.phase == TouchPhase.Ended){
						buttonPlayA.active = false;
							// With no FirstUse key Play goes to TutorialA; once the key exists it
							// goes to Main.
							if (PlayerPrefs.HasKey("FirstUse")==false) {
								Application.LoadLevel("TutorialA");
							} else {
								Application.LoadLevel("Main");
							}
					
					}
			}
			
			
			// Choose New is not gated by buttonsEnabled; it draws a new name within the current
			// country without changing CountryID.
			if (buttonChooseNew.HitTest(aTouch.position)) {
					if (aTouch.phase == TouchPhase.Began){
						buttonChooseNewA.active = true;
						soundClick.audio.Play();
					}
				
					if (aTouch.phase == TouchPhase.Ended){
						
						buttonChooseNewA.active = false;
						

						RandomName();
						
						
						randomNameInd=Random.Range(0,10);
						
						randomName.text = randomNamesSelection[randomNameInd];
						PlayerPrefs.SetString("PlayerName",randomNamesSelection[randomNameInd]);
						PlayerPrefs.SetInt("CountryID",CountryID);
					
					}
				}
				
				// Works only once FirstUse exists, and acts on Began, which fires once per touch,
				// so holding a finger on it toggles only once.
				if (test.HitTest(aTouch.position) && PlayerPrefs.HasKey("FirstUse")) {
					if (aTouch.phase == TouchPhase.Began){
						
					if (PlayerPrefs.GetInt("TestMode") == 1) {
						PlayerPrefs.SetInt("TestMode",0);
						testA.active = false;		
					} else if (PlayerPrefs.GetInt("TestMode") == 0) {
						
						// From TestMode 0, test mode turns on only when TestActive is 1; with
						// TestActive 0, which is also what a missing key reads as, the user is
						// sent to MenuMissions instead.
						if (PlayerPrefs.GetInt("TestActive") == 0) {
							Application.LoadLevel("MenuMissions");
						} else if (PlayerPrefs.GetInt("TestActive") == 1) {
							PlayerPrefs.SetInt("TestMode",1);
							testA.active = true;
						}
						
					} 
					
					}
					
					if (aTouch.phase == TouchPhase.Ended){
						
						
						
					}
				}
			
		}

		
		
		
	}



		
		
		
		
		
		
	
		/// <summary>
		/// Hides the Play and Back overlays only when both are shown and the latch is clear, then
		/// sets the latch. For example, after leaving a locked country both overlays are on and Up
		/// or Down has cleared RstButton, so the first unlocked frame hides them; later frames skip
		/// the body.
		/// </summary>
		void disableAButtonsOnce() {
			if (buttonPlayA.active == true && buttonBackA.active == true && RstButton == false) {
				buttonPlayA.active = false;
				buttonBackA.active = false;
				RstButton = true;
			}
			
		}
		
			/// <summary>
			/// Overwrites all ten slots with CountryID's first names; a CountryID outside 0 to 8
			/// leaves the array as it was. Every caller draws randomNameInd right after calling it.
			/// </summary>
			void RandomName () {
		
		if (CountryID == 0) {
			randomNamesSelection[0] = "Ricky";
			randomNamesSelection[1] = "Damien";
			randomNamesSelection[2] = "Brett";
			randomNamesSelection[3] = "Matthew";
			randomNamesSelection[4] = "George";
			randomNamesSelection[5] = "Mitch";
			randomNamesSelection[6] = "Michael";
			randomNamesSelection[7] = "David";
			randomNamesSelection[8] = "Shane";
			randomNamesSelection[9] = "Chris";
		}
		if (CountryID == 1) {
			randomNamesSelection[0] = "Sumon";
			randomNamesSelection[1] = "Shakib";
			randomNamesSelection[2] = "Abdur";
			randomNamesSelection[3] = "Hasan";
			randomNamesSelection[4] = "Maruf";
			randomNamesSelection[5] = "Seaam";
			randomNamesSelection[6] = "Arif";
			randomNamesSelection[7] = "Mishkat";
			randomNamesSelection[8] = "Nasir";
			randomNamesSelection[9] = "Tamim";
		}
		if (CountryID == 2) {
			randomNamesSelection[0] = "Joe";
			randomNamesSelection[1] = "John";
			randomNamesSelection[2] = "Kevin";
			randomNamesSelection[3] = "Alstair";
			randomNamesSelection[4] = "Ian";
			randomNamesSelection[5] = "Tim";
			randomNamesSelection[6] = "Nick";
			randomNamesSelection[7] = "Paul";
			randomNamesSelection[8] = "Simon";
			randomNamesSelection[9] = "Ben";
		}
		if (CountryID == 3) {
			randomNamesSelection[0] = "Sachin";
			randomNamesSelection[1] = "Ravi";
			randomNamesSelection[2] = "Shikhar";
			randomNamesSelection[3] = "Virat";
			randomNamesSelection[4] = "Virender";
			randomNamesSelection[5] = "Suresh";
			randomNamesSelection[6] = "Rohit";
			randomNamesSelection[7] = "David";
			randomNamesSelection[8] = "Akash";
			randomNamesSelection[9] = "Prasanna";
		}
		if (CountryID == 4) {
			randomNamesSelection[0] = "Brendan";
			randomNamesSelection[1] = "Daniel";
			randomNamesSelection[2] = "Nathan";
			randomNamesSelection[3] = "Ross";
			randomNamesSelection[4] = "Jacob";
			randomNamesSelection[5] = "Sam";
			randomNamesSelection[6] = "Ethan";
			randomNamesSelection[7] = "Tyler";
			randomNamesSelection[8] = "Max";
			randomNamesSelection[9] = "Aaron";
		}
		if (CountryID == 5) {
			randomNamesSelection[0] = "Shahid";
			randomNamesSelection[1] = "Misbah";
			randomNamesSelection[2] = "Umar";
			randomNamesSelection[3] = "Shoaib";
			randomNamesSelection[4] = "Younus";
			randomNamesSelection[5] = "Abdul";
			randomNamesSelection[6] = "Janaid";
			randomNamesSelection[7] = "Imran";
			randomNamesSelection[8] = "Farid";
			randomNamesSelection[9] = "Kashif";
		}
		if (CountryID == 6) {
			randomNamesSelection[0] = "Jacques";
			randomNamesSelection[1] = "Graeme";
			randomNamesSelection[2] = "Mark";
			randomNamesSelection[3] = "Wayne";
			randomNamesSelection[4] = "Ryan";
			randomNamesSelection[5] = "Robin";
			randomNamesSelection[6] = "Johan";
			randomNamesSelection[7] = "Dominick";
			randomNamesSelection[8] = "Emmanuel";
			randomNamesSelection[9] = "Phillip";
		}
		if (CountryID == 7) {
			randomNamesSelection[0] = "Dineth";
			randomNamesSelection[1] = "Mahela";
			randomNamesSelection[2] = "Thisara";
			randomNamesSelection[3] = "Upul";
			randomNamesSelection[4] = "Chaminda";
			randomNamesSelection[5] = "Chamara";
			randomNamesSelection[6] = "Kasun";
			randomNamesSelection[7] = "Chathura";
			randomNamesSelection[8] = "Chanaka";
			randomNamesSelection[9] = "Asela";
		}
		// Lists are independent, so a name can appear in more than one; Chris is in lists 0 and 8.
		if (CountryID == 8) {
			randomNamesSelection[0] = "Chris";
			randomNamesSelection[1] = "Darren";
			randomNamesSelection[2] = "Dwayne";
			randomNamesSelection[3] = "Fidel";
			randomNamesSelection[4] = "Devon";
			randomNamesSelection[5] = "Nikita";
			randomNamesSelection[6] = "Lendi";
			randomNamesSelection[7] = "Chathura";
			randomNamesSelection[8] = "Ajay";
			randomNamesSelection[9] = "Brian";
		}
		
	}
}
