/*
 * Reads player input in training and turns it into a batting shot or a pause action. A tap inside
 * the 0.2–2.0 s game-time window, or a swipe once the ball is bowled, plays a batter animation and
 * sets the matching shot flag. It also records tapTime and raises hitFlag. Touchable then drops to
 * 0, so each delivery accepts one input. Update handles the pause, quit and repeat buttons from
 * raw touches. The tutorial level decides which gestures count, and level 100 allows all of them.
 */
using UnityEngine;

public class TrainBasicTap : MonoBehaviour 
{
	public static GUIText norms;
	
	public Animation batter;
	
	//For Timer
	public static float tapTime;
	public static bool hitFlag;//Ball only hits in FixedUpdate loop
	
	//For Pause
	public GUITexture GUIPause;
	public GUITexture GUIQuit;
	public GUITexture GUIRepeat;
	public GUITexture GUIPauseA;
	public GUITexture GUIQuitA;
	public GUITexture GUIRepeatA;
	
	//For Batting Actions
	public static bool defendPlayed;
	public static bool defendPlayedCover;
	public static bool pullPlayed;
	public static bool cutPlayed;
	public static bool straightDrivePlayed;
	public static bool coverDrivePlayed;
	public static bool evadePlayed;
	public static bool paused;
	
	/// <summary>
	/// Set to 1 in Start and to 0 by the first accepted tap or swipe.
	/// </summary>
	public static int Touchable;
	public Vector2 touchDelta;
	public Vector2 normalisedPos;

	public AudioSource soundClick;

	// Use this for initialization
	void Start () 
	{
		//Assign pause objects for quick pause/repeat/quit
		GUIPause = GameObject.FindGameObjectWithTag ("Reset").GetComponent<GUITexture>();
		GUIQuit = GameObject.FindGameObjectWithTag ("GUIQuit").GetComponent<GUITexture>();
		GUIRepeat = GameObject.FindGameObjectWithTag ("GUIRepeat").GetComponent<GUITexture>();
		GUIPauseA = GameObject.FindGameObjectWithTag ("GUIPauseA").GetComponent<GUITexture>();
		GUIQuitA = GameObject.FindGameObjectWithTag ("GUIQuitA").GetComponent<GUITexture>();
		GUIRepeatA = GameObject.FindGameObjectWithTag ("GUIRepeatA").GetComponent<GUITexture>();
		GUIRepeat.active = false;
		
		soundClick = GameObject.FindWithTag ("SoundClick").audio;
		
		hitFlag = false;
		Touchable = 1;//Can tap screen or not
		
		GUIQuit.active = false;
		GUIPauseA.active = false;
		GUIRepeatA.active = false;
		GUIQuitA.active = false;
		paused = false;
	}
	
	/// <summary>
	/// Subscribing here and removing the same handlers in OnDisable keeps the static gesture events
	/// from calling a disabled component.
	/// </summary>
	void OnEnable() { FingerGestures.OnTap += FingerGestures_OnTap; FingerGestures.OnFingerSwipe += FingerGestures_OnSwipe; }
	void FingerGestures_OnTap(Vector2 fingerPos, int tapCount)
	{
		//Combined with tap in greater gametime
		if (TutorialA.TutLevel == 0 || (TutorialA.TutLevel == 100 && TrainGameControl.BowledFlag == 1))
		{
			// At tutorial level 0 taps count without the bowled check, while level 100 needs
			// BowledFlag at 1; in both cases game time must lie between 0.2 and 2.0 s.
			if (TrainGameControl.gameTime >= 0.2f && TrainGameControl.gameTime <= 2.0f && Touchable == 1)
			{
				Tapped();
				// Locking input here means further taps for this ball are ignored.
				Touchable = 0;
				
				//Timing performed logged from screen tap
				tapTime = Time.time;
				
				//Can only hit ball from FixedUpdate
				hitFlag = true;
			}
		}
	}	
	
	void Update()
	{
		// Handling touches in Update keeps the buttons working while paused, since FixedUpdate
		// stops running at timeScale 0.
		foreach (Touch b in Input.touches)
		{
			//Pause
			if (b.phase == TouchPhase.Began && GUIPause.HitTest(b.position) 
				&& TutorialA.TutorialMode == false)
			{
				// The pause button toggles: the first press freezes time and shows quit and
				// repeat, and the next press hides every pause overlay and restores normal time.
				if (paused == false)
				{
					paused = true;
					GUIPauseA.active = true;
					GUIRepeat.active = true;
					GUIQuit.active = true;
					Time.timeScale = 0.0f;
					soundClick.audio.Play();
				}
				else
				{
					GUIRepeat.active = false;
					GUIQuit.active = false;
					GUIPauseA.active = false;
					GUIRepeatA.active = false;
					GUIQuitA.active = false;
					Time.timeScale = 1.0f;
					paused = false;
				}
			}
			
			//Quit
			if (GUIQuit.HitTest(b.position) && paused == true)
			{
				// Began only highlights the button; the scene change waits for the finger to lift
				// while still over it.
				if (b.phase == TouchPhase.Began)
				{
					GUIQuitA.active = true;
					soundClick.audio.Play();
				}
				
				if (b.phase == TouchPhase.Ended)
				{
					// timeScale is global and survives a scene load, so it is restored first or
					// the next scene would start frozen.
					Time.timeScale = 1.0f;
					Application.LoadLevel("MenuMain");
				}
			}
			
			//Repeat
			if (GUIRepeat.HitTest(b.position) && paused == true)
			{
				if (b.phase == TouchPhase.Began)
				{
					GUIRepeatA.active = true;
					soundClick.audio.Play();
				}
				
				if (b.phase == TouchPhase.Ended)
				{
					Time.timeScale = 1.0f;
					GUIPauseA.active = false;
					
					Application.LoadLevel("Training");
				}
			}				
		}
	}

	void FixedUpdate()
	{
		
		// Re-applied every tick, so the pause controls stay hidden for the whole of tutorial mode.
		if (TutorialA.TutorialMode == true)
		{
			GUIPauseA.active = false;
			GUIPause.active = false;
		}
		
		//Detect/Compare time when some area hit by user (i.e if swipe up on screen => straight drive)
	
		if (Input.touchCount > 0 && Touchable == 1 && TrainGameControl.BowledFlag == 1)
		{
			// Only the first touch is read, and only while it is moving.
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				touchDelta = Input.GetTouch(0).deltaPosition;
		
				// The movement since the last frame becomes a percentage of screen size, and a
				// swipe needs more than 1 along its main axis. Example: -20 px on a 1000 px wide
				// screen gives -2, a left swipe if the vertical part is smaller.
				normalisedPos.x = touchDelta.x/Screen.width*100;
				normalisedPos.y = touchDelta.y/Screen.height*100;
				
				if (TutorialA.TutLevel == 4 || TutorialA.TutLevel == 100)
				{
					// The four tests differ in sign and dominant axis, so at most one of them can
					// match in a tick.
					if (normalisedPos.x < -1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y))
					{
						SwipedLeft();
						Mistakes.CheckMistakes();//Movement
						Touchable = 0;
						print(touchDelta);
						//Timing performed logged from screen tap
						tapTime = Time.time;
						//Can only hit ball from FixedUpdate
						hitFlag = true;
					}
				}
				if (TutorialA.TutLevel == 5 || TutorialA.TutLevel == 100)
				{	
					if (normalisedPos.x > 1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y))
					{
						SwipedRight();
						Mistakes.CheckMistakes();//Movement
						Touchable = 0;
						print(touchDelta);
						//Timing performed logged from screen tap
						tapTime = Time.time;
						//Can only hit ball from FixedUpdate
						hitFlag = true;
					}
				}
				if (TutorialA.TutLevel == 2 || TutorialA.TutLevel == 100)
				{
					if (normalisedPos.y > 1 && Mathf.Abs(normalisedPos.y) > Mathf.Abs(normalisedPos.x))
					{
						SwipedUp();
						Mistakes.CheckMistakes();//Movement
						Touchable = 0;
						//Timing performed logged from screen tap
						tapTime = Time.time;
						//Can only hit ball from FixedUpdate
						hitFlag = true;
					}
				}
				if (TutorialA.TutLevel == 1 || TutorialA.TutLevel == 3 || TutorialA.TutLevel == 100)
				{
					if (normalisedPos.y < -1 && Mathf.Abs(normalisedPos.y) > Mathf.Abs(normalisedPos.x))
					{
						SwipedDown();
						Mistakes.CheckMistakes();//Movement
						Touchable = 0;
						//Timing performed logged from screen tap
						tapTime = Time.time;
						//Can only hit ball from FixedUpdate
						hitFlag = true;
					}
				}
			}
		}
	}
	
	void FingerGestures_OnSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
	{
	}	
	
	void OnDisable() { FingerGestures.OnTap -= FingerGestures_OnTap; FingerGestures.OnFingerSwipe -= FingerGestures_OnSwipe; }	
	
	
	//Functions

	void SwipedLeft()
	{
		batter.animation.Play("Pull");
		pullPlayed = true;
	}
	
	void SwipedRight()
	{
		batter.animation.Play("Cut");
		cutPlayed = true;
	}
	
	void SwipedUp()
	{
		if (TrainBowlingMachine.lengthIndex == 3)
		{
			batter.animation.Play("HitHead");
		}
		else if (TrainBowlingMachine.lineIndex == 0)
		{
			batter.animation.Play("DriveStraight");
			straightDrivePlayed = true;
		}
		else if (TrainBowlingMachine.lineIndex == 1)
		{
			batter.animation.Play("DriveCover");
			coverDrivePlayed = true;
		}
		else if (TrainBowlingMachine.lineIndex == 2)
		{
			batter.animation.Play("DriveCover");
			coverDrivePlayed = true;
		}
	}
	
	void SwipedDown()
	{
		// Only the short length (2) sets evadePlayed, which TrainBall checks before playing the
		// hit-on-head reaction.
		if (TrainBowlingMachine.lengthIndex == 0 || TrainBowlingMachine.lengthIndex == 1)
		{
			batter.animation.Play("Leave");
		}
		else if (TrainBowlingMachine.lengthIndex == 2)
		{
				evadePlayed = true;
				batter.animation.Play("Evade");
		}
	}
	
	/// <summary>
	/// A tap always counts as a defence; the line only picks the straight or cover animation.
	/// </summary>
	void Tapped()
	{
		defendPlayed = true;
		if (TrainBowlingMachine.lineIndex == 0)
		{
			batter.animation.Play("Defend");
		}
		else if (TrainBowlingMachine.lineIndex == 1 || TrainBowlingMachine.lineIndex == 2)
		{
			batter.animation.Play("DefendCover");
		}
	}
}
