/*
 * Runs a touch-driven missions menu that shows ten missions on two pages of five and marks each
 * mission whose PlayerPrefs completion key is 1 with a tick. Start looks up every texture and
 * sound by tag, then shows page one. Each frame, Update reads the first touch. Pressing a button
 * shows its overlay and plays a sound, and releasing it loads a scene or switches page. The field
 * activePage is set by Page1 and Page2 and decides which of the up and down buttons responds. Both
 * page methods need the fields that Start fills.
 */
using UnityEngine;

public class MenuMissions : MonoBehaviour {

	/// <summary>
	/// Start does not look this one up by tag, so its value comes from whatever is assigned on the
	/// component.
	/// </summary>
	public GUITexture facebookButton;

	/// <summary>
	/// Holds 1 or 2. On page 1 only the down button responds, and on page 2 only the up button
	/// does.
	/// </summary>
	public int activePage;
	
	/// <summary>
	/// Each button pairs a base texture with an "A" overlay that is shown while the button is
	/// pressed. The up and down overlays also stay on to mark the current page.
	/// </summary>
	public GUITexture buttonUp;
	public GUITexture buttonUpA;
	public GUITexture buttonDown;
	public GUITexture buttonDownA;
	public GUITexture buttonPlay;
	public GUITexture buttonPlayA;
	public GUITexture buttonBack;
	public GUITexture buttonBackA;

	public AudioSource soundClick;
	public AudioSource soundMenu;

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

	public GUITexture tick1;
	public GUITexture tick2;
	public GUITexture tick3;
	public GUITexture tick4;
	public GUITexture tick5;
	public GUITexture tick6;
	public GUITexture tick7;
	public GUITexture tick8;
	public GUITexture tick9;
	public GUITexture tick10;







	void Start () {

		// FindGameObjectWithTag returns null when no object carries the tag, so each of these tags
		// must exist in the scene before Start runs.
		buttonPlay = GameObject.FindGameObjectWithTag("ButtonPlay").GetComponent<GUITexture>();
		buttonPlayA = GameObject.FindGameObjectWithTag("ButtonPlayA").GetComponent<GUITexture>();
		buttonBack = GameObject.FindGameObjectWithTag("ButtonBack").GetComponent<GUITexture>();
		buttonBackA = GameObject.FindGameObjectWithTag("GUIBackA").GetComponent<GUITexture>();
		buttonUp = GameObject.FindGameObjectWithTag("ButtonUp").GetComponent<GUITexture>();
		buttonUpA = GameObject.FindGameObjectWithTag("GUIUpA").GetComponent<GUITexture>();
		buttonDown = GameObject.FindGameObjectWithTag("ButtonDown").GetComponent<GUITexture>();
		buttonDownA = GameObject.FindGameObjectWithTag("GUIDownA").GetComponent<GUITexture>();


		mission1 = GameObject.FindGameObjectWithTag("MenuMission1").GetComponent<GUITexture>();
		mission2 = GameObject.FindGameObjectWithTag("MenuMission2").GetComponent<GUITexture>();
		mission3 = GameObject.FindGameObjectWithTag("MenuMission3").GetComponent<GUITexture>();
		mission4 = GameObject.FindGameObjectWithTag("MenuMission4").GetComponent<GUITexture>();
		mission5 = GameObject.FindGameObjectWithTag("MenuMission5").GetComponent<GUITexture>();
		mission6 = GameObject.FindGameObjectWithTag("MenuMission6").GetComponent<GUITexture>();
		mission7 = GameObject.FindGameObjectWithTag("MenuMission7").GetComponent<GUITexture>();
		mission8 = GameObject.FindGameObjectWithTag("MenuMission8").GetComponent<GUITexture>();
		mission9 = GameObject.FindGameObjectWithTag("MenuMission9").GetComponent<GUITexture>();
		mission10 = GameObject.FindGameObjectWithTag("MenuMission10").GetComponent<GUITexture>();

		tick1 = GameObject.FindGameObjectWithTag("MenuTick1").GetComponent<GUITexture>();
		tick2 = GameObject.FindGameObjectWithTag("MenuTick2").GetComponent<GUITexture>();
		tick3 = GameObject.FindGameObjectWithTag("MenuTick3").GetComponent<GUITexture>();
		tick4 = GameObject.FindGameObjectWithTag("MenuTick4").GetComponent<GUITexture>();
		tick5 = GameObject.FindGameObjectWithTag("MenuTick5").GetComponent<GUITexture>();
		tick6 = GameObject.FindGameObjectWithTag("MenuTick6").GetComponent<GUITexture>();
		tick7 = GameObject.FindGameObjectWithTag("MenuTick7").GetComponent<GUITexture>();
		tick8 = GameObject.FindGameObjectWithTag("MenuTick8").GetComponent<GUITexture>();
		tick9 = GameObject.FindGameObjectWithTag("MenuTick9").GetComponent<GUITexture>();
		tick10 = GameObject.FindGameObjectWithTag("MenuTick10").GetComponent<GUITexture>();



		soundMenu = GameObject.FindWithTag("SoundMenu").audio;

		soundClick = GameObject.FindWithTag("SoundClick").audio;

		// Page one is shown first, so its up overlay starts on and the others start off.
		buttonBackA.active = false;
		buttonPlayA.active = false;
		buttonUpA.active = true;
		buttonDownA.active = false;
		
		Page1();

		activePage = 1;
	}
	
	void Update () {

		// Only the first touch is read, and extra fingers are ignored.
		if(Input.touchCount > 0) {
			var touch = Input.touches[0];
			
			// MENU BUTTON
			if (buttonBack.HitTest(touch.position)){		
				// Began only gives feedback. The scene load happens on Ended, so it needs the
				// release to land over the same button.
				if (touch.phase == TouchPhase.Began){
					buttonBackA.active = true;
					soundMenu.audio.Play();
				}
				
				if (touch.phase == TouchPhase.Ended){
					buttonBackA.active = false;
					Application.LoadLevel("MenuMain");
				}
			}

			// PLAY BUTTON
			if (buttonPlay.HitTest(touch.position)){		
				if (touch.phase == TouchPhase.Began){
					buttonPlayA.active = true;
					soundMenu.audio.Play();
				}
				
				if (touch.phase == TouchPhase.Ended){
					buttonPlayA.active = false;
					Application.LoadLevel("Main");
				}
			}

			// The up check comes before the down check. On page 1, a down release calls Page2,
			// which sets activePage to 2 after the up check has already been skipped this frame,
			// so that release switches the page only once.
			if(activePage == 2)
			{
			// UP BUTTON
			if (buttonUp.HitTest(touch.position)){		
				if (touch.phase == TouchPhase.Began){
					buttonUpA.active = true;
					buttonDownA.active = false;
					soundClick.audio.Play();
				}
				
				if (touch.phase == TouchPhase.Ended){
					Page1();
					// Page1 does not touch the overlays, so the up overlay is set again here after
					// the switch.
					buttonUpA.active = true;
				}
			}
			}
			// DOWN BUTTON
			if(activePage == 1)
			{
			if (buttonDown.HitTest(touch.position)){		
				if (touch.phase == TouchPhase.Began){
					buttonDownA.active = true;
					buttonUpA.active = false;
					soundClick.audio.Play();
				}
				
				if (touch.phase == TouchPhase.Ended){
					// buttonDownA, switched on at Began, is left on to mark page 2.
					Page2();
				}
			}
			}
			// FACEBOOK BUTTON
			if (facebookButton.HitTest(touch.position)){		
				// Unlike the other buttons, this one acts on Began. It sets the TestActive key to
				// 1 before opening the web page.
				if (touch.phase == TouchPhase.Began){
					PlayerPrefs.SetInt("TestActive", 1);
					Application.OpenURL("http://www.facebook.com/ExampleGamePage");
				}
			}

		}

	}



	/// <summary>
	/// First shows missions 1–5 and hides 6–10. Then it hides all ten ticks, so no tick is left
	/// over from the other page. Finally it shows a tick only where the key reads 1. GetInt gives 0
	/// for a key never saved, so a mission with no saved key gets no tick. For example, if only
	/// mission3Complete is 1, tick3 is the only tick shown.
	/// </summary>
	void Page1(){

		activePage = 1;

		mission1.active = true;
		mission2.active = true;
		mission3.active = true;
		mission4.active = true;
		mission5.active = true;
		mission6.active = false;
		mission7.active = false;
		mission8.active = false;
		mission9.active = false;
		mission10.active = false;
		
		tick1.active = false;
		tick2.active = false;
		tick3.active = false;
		tick4.active = false;
		tick5.active = false;
		tick6.active = false;
		tick7.active = false;
		tick8.active = false;
		tick9.active = false;
		tick10.active = false;

		if(PlayerPrefs.GetInt("mission1Complete") == 1)
			tick1.active = true;

		if(PlayerPrefs.GetInt("mission2Complete") == 1)
			tick2.active = true;

		if(PlayerPrefs.GetInt("mission3Complete") == 1)
			tick3.active = true;

		if(PlayerPrefs.GetInt("mission4Complete") == 1)
			tick4.active = true;

		if(PlayerPrefs.GetInt("mission5Complete") == 1)
			tick5.active = true;
	}





	/// <summary>
	/// Mirrors Page1 for missions 6–10. All ticks are hidden first, and then ticks 6–10 are shown
	/// from their keys.
	/// </summary>
	void Page2(){
		
		activePage = 2;
		
		mission1.active = false;
		mission2.active = false;
		mission3.active = false;
		mission4.active = false;
		mission5.active = false;
		mission6.active = true;
		mission7.active = true;
		mission8.active = true;
		mission9.active = true;
		mission10.active = true;
		
		tick1.active = false;
		tick2.active = false;
		tick3.active = false;
		tick4.active = false;
		tick5.active = false;
		tick6.active = false;
		tick7.active = false;
		tick8.active = false;
		tick9.active = false;
		tick10.active = false;

		if(PlayerPrefs.GetInt("mission6Complete") == 1)
			tick6.active = true;

		if(PlayerPrefs.GetInt("mission7Complete") == 1)
			tick7.active = true;

		if(PlayerPrefs.GetInt("mission8Complete") == 1)
			tick8.active = true;

		if(PlayerPrefs.GetInt("mission9Complete") == 1)
			tick9.active = true;

		if(PlayerPrefs.GetInt("mission10Complete") == 1)
			tick10.active = true;
	}





}
