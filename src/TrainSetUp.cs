/*
 * Runs the touch-operated panel that sets the bowling machine's speed, length and line. Update
 * reads only the first touch each frame. The control button opens the panel and sets
 * controlPanelActive, which TrainGameControl uses to freeze its ball clock. While the panel is
 * open, the arrows step machineSpeed, the grid cells set TrainBowlingMachine.lengthIndex and
 * lineIndex, and randomise sets randomEnabled. The Set button closes the panel and rewinds
 * TrainGameControl.resetTime, so the next ball's countdown starts again from zero.
 */
using UnityEngine;

public class TrainSetUp : MonoBehaviour
{
	public GUITexture controlDownArrow;
	public GUITexture controlDownArrowA;
	public GUITexture controlUpArrow;
	public GUITexture controlUpArrowA;
	public GUITexture controlBG;
	public GUITexture controlField;
	public GUITexture controlL0L0;
	public GUITexture controlL0L1;
	public GUITexture controlL1L0;
	public GUITexture controlL1L1;
	public GUITexture controlL2L0;
	public GUITexture controlL2L1;
	public GUITexture controlL2L2;
	public GUITexture controlL0L0Sel;
	public GUITexture controlL0L1Sel;
	public GUITexture controlL1L0Sel;
	public GUITexture controlL1L1Sel;
	public GUITexture controlL2L0Sel;
	public GUITexture controlL2L1Sel;
	public GUITexture controlL2L2Sel;
	public GUITexture setButton;
	public GUITexture setButtonA;
	public GUITexture controlButton;
	public GUITexture controlButtonA;
	public GUITexture controlRandomise;
	public GUIText controlSpeedFieldText;
	/// <summary>
	/// TrainGameControl reads this each physics step; while it is true the clock holds at 0, so no
	/// ball is bowled during setup.
	/// </summary>
	public static bool controlPanelActive;
	public AudioSource soundClick;
	/// <summary>
	/// The arrow handlers keep this in steps of 5 between 115 and 140; Start sets it to 120.
	/// </summary>
	public static float machineSpeed;
	/// <summary>
	/// The randomise button sets this true and any grid cell sets it false, so whichever of the two
	/// was touched last decides.
	/// </summary>
	public static bool randomEnabled;
	// Use this for initialization
	void Start ()
	{
		
		// Each element is found by tag, so every tag listed must exist in the scene; otherwise the
		// lookup returns null and the property access throws.
		controlButton = GameObject.FindGameObjectWithTag("ControlButton").guiTexture;
		controlButtonA = GameObject.FindGameObjectWithTag("GUIControlsA").guiTexture;
		controlDownArrow = GameObject.FindGameObjectWithTag("ControlDownArrow").guiTexture;
		controlDownArrowA = GameObject.FindGameObjectWithTag("GUIDownA").guiTexture;
		controlUpArrow = GameObject.FindGameObjectWithTag("ControlUpArrow").guiTexture;
		controlUpArrowA = GameObject.FindGameObjectWithTag("GUIUpA").guiTexture;
		controlBG = GameObject.FindGameObjectWithTag("ControlPanelBG").guiTexture;
		controlField = GameObject.FindGameObjectWithTag("ControlField").guiTexture;
		soundClick = GameObject.FindWithTag("SoundClick").audio;
		controlL0L0 = GameObject.FindGameObjectWithTag("ControlL0L0").guiTexture;
		controlL0L1 = GameObject.FindGameObjectWithTag("ControlL0L1").guiTexture;
		controlL1L0 = GameObject.FindGameObjectWithTag("ControlL1L0").guiTexture;
		controlL1L1 = GameObject.FindGameObjectWithTag("ControlL1L1").guiTexture;
		controlL2L0 = GameObject.FindGameObjectWithTag("ControlL2L0").guiTexture;
		controlL2L1 = GameObject.FindGameObjectWithTag("ControlL2L1").guiTexture;
		controlL2L2 = GameObject.FindGameObjectWithTag("ControlL2L2").guiTexture;
		controlL0L0Sel = GameObject.FindGameObjectWithTag("ControlL0L0Sel").guiTexture;
		controlL0L1Sel = GameObject.FindGameObjectWithTag("ControlL0L1Sel").guiTexture;
		controlL1L0Sel = GameObject.FindGameObjectWithTag("ControlL1L0Sel").guiTexture;
		controlL1L1Sel = GameObject.FindGameObjectWithTag("ControlL1L1Sel").guiTexture;
		controlL2L0Sel = GameObject.FindGameObjectWithTag("ControlL2L0Sel").guiTexture;
		controlL2L1Sel = GameObject.FindGameObjectWithTag("ControlL2L1Sel").guiTexture;
		controlL2L2Sel = GameObject.FindGameObjectWithTag("ControlL2L2Sel").guiTexture;
		controlRandomise = GameObject.FindGameObjectWithTag("ControlRandomise").guiTexture;
		setButton = GameObject.FindGameObjectWithTag("ControlSet").guiTexture;
		setButtonA = GameObject.FindGameObjectWithTag("GUISetA").guiTexture;
		controlSpeedFieldText = GameObject.FindGameObjectWithTag("SpeedFieldText").guiText;
		machineSpeed = 120;
		TrainBowlingMachine.lineIndex = 1;
		TrainBowlingMachine.lengthIndex = 0;
		// The panel starts hidden, and the pressed-state textures ending in A are made inactive so
		// only the released look shows.
		DisableControls();
		randomEnabled = false;
		controlDownArrowA.active = false;
		controlUpArrowA.active = false;
		setButtonA.active = false;
		controlButtonA.active = false;
	}
	
	void Update ()
	{
		// The speed text is refreshed every frame, so an arrow change shows at once.
		controlSpeedFieldText.text = machineSpeed.ToString();
		// In tutorial mode the control button is hidden every frame and is also ignored by the hit
		// test below, so the panel cannot be opened.
		if (TutorialA.TutorialMode) {
			controlButton.active = false;
			controlButtonA.active = false;
		}
		// Only touches[0] is examined, and other fingers are ignored.
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// On touch start the pressed texture shows and the panel opens. All cell highlights
			// are then cleared, because EnableControls turns every one of them on.
			if (controlButton.HitTest(touch.position) && !TutorialA.TutorialMode) {
					if (touch.phase == TouchPhase.Began) {
						controlButtonA.active = true;
						soundClick.audio.Play();
						controlPanelActive = true;
						EnableControls();
						DisableSelects();
					}
					
					if (touch.phase == TouchPhase.Ended) {
						controlButtonA.active = false;
					}
					
			}
			// Closing puts resetTime at now so TrainGameControl's clock restarts at 0 and the
			// board countdown plays again before the next ball. setButtonA is shown and hidden in
			// the same frame, so the press leaves no visible state.
			if (setButton.HitTest(touch.position) && controlPanelActive) {
					if (touch.phase == TouchPhase.Began) {
						setButtonA.active = true;
						soundClick.audio.Play();
						controlPanelActive = false;
						controlUpArrowA.active = false;
						controlDownArrowA.active = false;
						TrainGameControl.resetTime = Time.time;
						setButtonA.active = false;
						DisableControls();
					}
					
					if (touch.phase == TouchPhase.Stationary) {
					}
					
			}
			// The arrows and grid respond only while the panel is open, which keeps hidden
			// controls from taking touches.
			if (controlPanelActive) {
				if (controlUpArrow.HitTest(touch.position)) {
					if (touch.phase == TouchPhase.Began) {
						controlUpArrowA.active = true;
						controlDownArrowA.active = false;
						soundClick.audio.Play();
					}
					
					
					// Speed changes when the touch ends, not when it begins. The test runs before
					// the addition, so 135 becomes 140 and the speed stops there.
					if (touch.phase == TouchPhase.Ended && machineSpeed < 140) {
						controlUpArrowA.active = false;
						machineSpeed += 5;
					}
				}
				if (controlDownArrow.HitTest(touch.position)) {
					if (touch.phase == TouchPhase.Began) { 
						controlDownArrowA.active = true;
						controlUpArrowA.active = false;
						soundClick.audio.Play();
					}
					
					
					// Likewise the lowest reachable value is 115: from 120 one step gives 115, and
					// 115 fails the test.
					if (touch.phase == TouchPhase.Ended && machineSpeed > 115) {
						machineSpeed -= 5;
						controlDownArrowA.active = false;
					}
				}
				if ((touch.phase == TouchPhase.Began) && controlL0L0.HitTest(touch.position)) { 
					TrainBowlingMachine.lengthIndex = 0;
					TrainBowlingMachine.lineIndex = 0;
					DisableSelects();
					controlL0L0Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL0L1.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 0;
					TrainBowlingMachine.lineIndex = 1;
					DisableSelects();
					controlL0L1Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL1L0.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 1;
					TrainBowlingMachine.lineIndex = 0;
					DisableSelects();
					controlL1L0Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL1L1.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 1;
					TrainBowlingMachine.lineIndex = 1;
					DisableSelects();
					controlL1L1Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL2L0.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 2;
					TrainBowlingMachine.lineIndex = 0;
					DisableSelects();
					controlL2L0Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL2L1.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 2;
					TrainBowlingMachine.lineIndex = 1;
					DisableSelects();
					controlL2L1Sel.enabled = true;
					randomEnabled = false;
				}
				if ((touch.phase == TouchPhase.Began) && controlL2L2.HitTest(touch.position)) {
					TrainBowlingMachine.lengthIndex = 2;
					TrainBowlingMachine.lineIndex = 2;
					DisableSelects();
					controlL2L2Sel.enabled = true;
					randomEnabled = false;
				}
				// Random mode lights every cell highlight and leaves lengthIndex and lineIndex at
				// their last values.
				if ((touch.phase == TouchPhase.Began) && controlRandomise.HitTest(touch.position)) {
					randomEnabled = true;
					EnableSelects();
				}
			}
		}
		
	}
	
	/// <summary>
	/// Shows every panel element, including all seven cell highlights, so a caller that wants none
	/// lit follows this with DisableSelects.
	/// </summary>
	void EnableControls() {
		controlDownArrow.enabled = true;
		controlUpArrow.enabled = true;
		controlBG.enabled = true;
		controlField.enabled = true;
		controlL0L0.enabled = true;
		controlL0L1.enabled = true;
		controlL1L0.enabled = true;
		controlL1L1.enabled = true;
		controlL2L0.enabled = true;
		controlL2L1.enabled = true;
		controlL2L2.enabled = true;
		controlL0L0Sel.enabled = true;
		controlL0L1Sel.enabled = true;
		controlL1L0Sel.enabled = true;
		controlL1L1Sel.enabled = true;
		controlL2L0Sel.enabled = true;
		controlL2L1Sel.enabled = true;
		controlL2L2Sel.enabled = true;
		setButton.enabled = true;
		controlRandomise.enabled = true;
		controlSpeedFieldText.enabled = true;
	}
	/// <summary>
	/// Hides exactly the set of elements that EnableControls shows.
	/// </summary>
	void DisableControls() {
		controlDownArrow.enabled = false;
		controlUpArrow.enabled = false;
		controlBG.enabled = false;
		controlField.enabled = false;
		controlL0L0.enabled = false;
		controlL0L1.enabled = false;
		controlL1L0.enabled = false;
		controlL1L1.enabled = false;
		controlL2L0.enabled = false;
		controlL2L1.enabled = false;
		controlL2L2.enabled = false;
		controlL0L0Sel.enabled = false;
		controlL0L1Sel.enabled = false;
		controlL1L0Sel.enabled = false;
		controlL1L1Sel.enabled = false;
		controlL2L0Sel.enabled = false;
		controlL2L1Sel.enabled = false;
		controlL2L2Sel.enabled = false;
		setButton.enabled = false;
		controlRandomise.enabled = false;
		controlSpeedFieldText.enabled = false;
	}
	/// <summary>
	/// Clears all seven cell highlights before a single cell is lit, or when the panel opens.
	/// </summary>
	void DisableSelects() {
		controlL0L0Sel.enabled = false;
		controlL0L1Sel.enabled = false;
		controlL1L0Sel.enabled = false;
		controlL1L1Sel.enabled = false;
		controlL2L0Sel.enabled = false;
		controlL2L1Sel.enabled = false;
		controlL2L2Sel.enabled = false;
	}
	void EnableSelects() {
		controlL0L0Sel.enabled = true;
		controlL0L1Sel.enabled = true;
		controlL1L0Sel.enabled = true;
		controlL1L1Sel.enabled = true;
		controlL2L0Sel.enabled = true;
		controlL2L1Sel.enabled = true;
		controlL2L2Sel.enabled = true;
	}
}
