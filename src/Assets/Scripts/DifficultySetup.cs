/*
 * Runs the difficulty menu, showing the stored difficulty and letting a touch pick easy (1) or
 * hard (2) as a pending choice. Each button has a second texture shown as its highlight. On
 * confirm the choice is saved to PlayerPrefs. Changing the difficulty wipes mission progress and
 * the top score before loading the player menu, while keeping it returns to the main menu.
 */
using UnityEngine;


public class DifficultySetup : MonoBehaviour {

	public GUITexture buttonConfirm;
	public GUITexture buttonConfirmA;
	public GUITexture buttonEasy;
	public GUITexture buttonEasyA;
	public GUITexture buttonReal;
	public GUITexture buttonRealA;
	public GUITexture GUIQuit;
	public GUITexture GUIQuitA;
	
	public AudioSource soundClick;
	
	/// <summary>
	/// startDifficultyTemp keeps the saved value so confirm can tell whether it changed;
	/// difficultyTemp is the pending pick.
	/// </summary>
	public int startDifficultyTemp, difficultyTemp;

	void Start ()
	{
		GUIQuit = GameObject.FindGameObjectWithTag("GUIQuit").GetComponent<GUITexture>();
		GUIQuitA = GameObject.FindGameObjectWithTag("GUIQuitA").GetComponent<GUITexture>();
		
		buttonConfirm = GameObject.FindGameObjectWithTag("ButtonConfirm").GetComponent<GUITexture>();
		buttonConfirmA = GameObject.FindGameObjectWithTag("ButtonConfirmA").GetComponent<GUITexture>();
		
		buttonEasy = GameObject.FindGameObjectWithTag("ButtonEasy").GetComponent<GUITexture>();
		buttonEasyA = GameObject.FindGameObjectWithTag("ButtonEasyA").GetComponent<GUITexture>();
		
		buttonReal = GameObject.FindGameObjectWithTag("ButtonHard").GetComponent<GUITexture>();
		buttonRealA = GameObject.FindGameObjectWithTag("ButtonHardA").GetComponent<GUITexture>();
		
		soundClick = GameObject.FindWithTag("SoundClick").audio;
		
		buttonRealA.active = false;
		buttonEasyA.active = false;
		buttonConfirmA.active = false;
		GUIQuitA.active = false;
		
		// A missing Difficulty key reads as 0, which highlights neither button.
		if (PlayerPrefs.GetInt ("Difficulty") == 1)
		{
			buttonEasyA.active = true;
		}
		
		if (PlayerPrefs.GetInt ("Difficulty") == 2)
		{
			buttonRealA.active = true;
		}
		
		startDifficultyTemp = PlayerPrefs.GetInt ("Difficulty");
		difficultyTemp = PlayerPrefs.GetInt ("Difficulty");
	}

	void Update () 
	{
		// Only the first touch is checked each frame.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			//this is easy
			if (buttonEasy.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Began)
					{
						buttonEasyA.active = true;
						buttonRealA.active = false;
						difficultyTemp = 1;
						soundClick.audio.Play ();
					}
			}
			
			//this is Hard
			if (buttonReal.HitTest(touch.position))
			{
				// buttonReal was found by the hard button's tag and stores 2.
				if (touch.phase == TouchPhase.Began)
					{
						buttonRealA.active = true;
						buttonEasyA.active = false;
						difficultyTemp = 2;
						soundClick.audio.Play ();
					}
			}
			
			// The highlight shows when the touch begins; saving and the scene change wait for the
			// touch to end over the button.
			if (buttonConfirm.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Began)
					{
						buttonConfirmA.active = true;
						soundClick.audio.Play ();
					}
					
						if (touch.phase == TouchPhase.Ended)
						{
						PlayerPrefs.SetInt ("Difficulty", difficultyTemp);
						
						// Progress is reset only when the difficulty differs, for example from 1
						// to 2; confirming 1 again keeps all ten missions and the top score.
						if (startDifficultyTemp != difficultyTemp)
						{
							PlayerPrefs.SetInt ("mission1Complete", 0);
							PlayerPrefs.SetInt ("mission2Complete", 0);
							PlayerPrefs.SetInt ("mission3Complete", 0);
							PlayerPrefs.SetInt ("mission4Complete", 0);
							PlayerPrefs.SetInt ("mission5Complete", 0);
							PlayerPrefs.SetInt ("mission6Complete", 0);
							PlayerPrefs.SetInt ("mission7Complete", 0);
							PlayerPrefs.SetInt ("mission8Complete", 0);
							PlayerPrefs.SetInt ("mission9Complete", 0);
							PlayerPrefs.SetInt ("mission10Complete", 0);
							PlayerPrefs.SetInt ("TopScore", 0);
							
							Application.LoadLevel("MenuPlayer");
						}
						else if (startDifficultyTemp == difficultyTemp)
						{						
							Application.LoadLevel("MenuMain");	
						}
					}
					
			}
			
			// Quit loads the main menu without saving the pending choice.
			if (GUIQuit.HitTest(touch.position))
			{
				if (touch.phase == TouchPhase.Began)
				{
					GUIQuitA.active = true;
					soundClick.audio.Play ();
				}

				if (touch.phase == TouchPhase.Ended)
					{
						Application.LoadLevel ("MenuMain");
						GUIQuitA.active = false;
					}
			}
		}
	}
}
