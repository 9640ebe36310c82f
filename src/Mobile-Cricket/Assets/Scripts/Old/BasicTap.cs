/*
 * Reads the player's shot input and plays the batter animation for the current delivery. It also
 * runs a touch pause menu. Control type 0 takes taps through FingerGestures and swipes from raw
 * touch deltas in FixedUpdate. Control type 1 hit-tests on-screen buttons in Update. Every shot
 * path plays an animation, sets a static shot flag for other classes to read, and sets Touchable
 * to 0. Only Start sets Touchable back to 1, so each scene load allows one shot.
 */
using UnityEngine;

public class BasicTap : MonoBehaviour 
{
	public static  GUIText norms;
	public  Animation batter;
	
	public static float tapTime;
	public static bool hitFlag;
	public GUITexture GUIPause;
	public GUITexture GUIQuit;
	public GUITexture GUIRepeat;
	
	public GUITexture GUIPauseA;
	public GUITexture GUIQuitA;
	public GUITexture GUIRepeatA;
	public GUITexture controlUp;
	public GUITexture controlDown;
	public GUITexture controlLeft;
	public GUITexture controlRight;
	public GUITexture controlDefend;
    public static bool defendPlayed;
    public static bool defendPlayedCover;
    public static bool pullPlayed;
    public static bool cutPlayed;
    public static bool straightDrivePlayed;
    public static bool coverDrivePlayed;
	public static bool evadePlayed;
	
	public static bool paused;
	public static int Touchable;
	public Vector2 touchDelta;
	public Vector2 normalisedPos;
	public AudioSource soundClick;


    void Start()
    {
		controlUp= GameObject.FindGameObjectWithTag("ControlUp").GetComponent<GUITexture>();
		controlDown= GameObject.FindGameObjectWithTag("ControlDown").GetComponent<GUITexture>();
		controlLeft= GameObject.FindGameObjectWithTag("ControlLeft").GetComponent<GUITexture>();
		controlRight= GameObject.FindGameObjectWithTag("ControlRight").GetComponent<GUITexture>();
		controlDefend= GameObject.FindGameObjectWithTag("ControlDefend").GetComponent<GUITexture>();
		
		GUIPause = GameObject.FindGameObjectWithTag("Reset").GetComponent<GUITexture>();
		GUIQuit = GameObject.FindGameObjectWithTag("GUIQuit").GetComponent<GUITexture>();
		GUIRepeat = GameObject.FindGameObjectWithTag("GUIRepeat").GetComponent<GUITexture>();
		GUIPauseA = GameObject.FindGameObjectWithTag("GUIPauseA").GetComponent<GUITexture>();
		GUIQuitA = GameObject.FindGameObjectWithTag("GUIQuitA").GetComponent<GUITexture>();
		GUIRepeatA = GameObject.FindGameObjectWithTag("GUIRepeatA").GetComponent<GUITexture>();
		GUIRepeat.active = false;
		hitFlag = false;
		Touchable = 1;
		norms = GameObject.FindWithTag("Norms").guiText;
		GUIQuit.active = false;
		GUIPauseA.active = false;
		GUIRepeatA.active= false;
		GUIQuitA.active= false;
		paused = false;
		soundClick= GameObject.FindGameObjectWithTag("SoundClick").audio;
    }

    void OnEnable()
    {
        // Register the event as soon as this component is enabled:
        FingerGestures.OnTap += FingerGestures_OnTap;
        FingerGestures.OnFingerSwipe += FingerGestures_OnSwipe;
    }

    /// <summary>
    /// A tap is accepted only when GameControl is ready, no shot has been taken yet, and the
    /// bowler's "Bowl" animation has reached 3 seconds. This keeps shots from coming before the
    /// delivery.
    /// </summary>
    void FingerGestures_OnTap(Vector2 fingerPos, int tapCount)
    {
	if (GameControl.ready == true && Touchable == 1 && (GameControl.bowler["Bowl"].time >= 3) && MenuMenu.controlTypeInt ==0)
		{
			Tapped();

			Touchable = 0;
			tapTime = Time.time;
			hitFlag = true;
		}
	}
	void Update()
	{
		// In tap-and-swipe mode the on-screen buttons are hidden again on every frame.
		if(MenuMenu.controlTypeInt ==0)
		{
			controlUp.active=false;
			controlDown.active=false;
			controlLeft.active=false;
			controlRight.active=false;
			controlDefend.active=false;
		}
		// Update keeps running when Time.timeScale is 0, so the pause buttons still answer touches
		// while the game is frozen.
		foreach (var touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began) 
			{
				if(GUIPause.HitTest(touch.position))
				{
					if(paused==false)
					{		
						soundClick.audio.Play();
						paused=true;
						GUIPauseA.active = true;
						GUIRepeat.active = true;
						GUIQuit.active = true;
						// A time scale of 0 freezes physics, and FixedUpdate does not run, so
						// swipe detection stops while paused.
						Time.timeScale = 0;
						soundClick.audio.Play();		
					}
					else				
					{
						GUIRepeat.active = false;
						GUIQuit.active = false;
						GUIPauseA.active = false;
						GUIRepeatA.active = false;
						GUIQuitA.active = false;
						Time.timeScale = 1;
						paused=false;
					}
		
	
				}		
			}
			
			if(GUIQuit.HitTest(touch.position) && paused==true)
			{
				if(touch.phase == TouchPhase.Began)
				{
					soundClick.audio.Play();
					GUIQuitA.active = true;
					soundClick.audio.Play();
				}
				if (touch.phase == TouchPhase.Ended)
				{	
					// Time.timeScale carries across scene loads, so it is set back to 1 before
					// leaving. Otherwise the next scene would start frozen.
					Time.timeScale = 1;
					Application.LoadLevel("MenuMain");
				}
			}	
			if(GUIRepeat.HitTest(touch.position) && paused==true)
			{
				if(touch.phase == TouchPhase.Began)
				{
					soundClick.audio.Play();
					GUIRepeatA.active = true;
					soundClick.audio.Play();
				}
	               if (touch.phase == TouchPhase.Ended)
					{	
						Time.timeScale = 1;
						Application.LoadLevel("Main");
					}
			}
			// Button mode uses the same timing gate as tap mode. The down button leaves hitFlag
			// unchanged, the same as a down swipe.
			if(MenuMenu.controlTypeInt ==1)
			{
				if(Touchable== 1 && GameControl.bowler["Bowl"].time >= 3)
				{
					if(controlUp.HitTest(touch.position) && touch.phase == TouchPhase.Began)
					{
						SwipedUp ();
						Mistakes.CheckMistakes();
						Touchable = 0;
						tapTime = Time.time;
						hitFlag = true;
					}
					if(controlDown.HitTest(touch.position) && touch.phase == TouchPhase.Began)
					{
						SwipedDown ();
						Mistakes.CheckMistakes();
						Touchable = 0;
						tapTime = Time.time;
					}
					if(controlLeft.HitTest(touch.position) && touch.phase == TouchPhase.Began)
					{
						SwipedLeft ();
						Mistakes.CheckMistakes();
						Touchable = 0;
						print(touchDelta);
						tapTime = Time.time;
						hitFlag = true;
					}
					if(controlRight.HitTest(touch.position) && touch.phase == TouchPhase.Began)
					{
						SwipedRight ();
						Mistakes.CheckMistakes();
						Touchable = 0;
						print(touchDelta);
						tapTime = Time.time;
						hitFlag = true;
					}
					if(controlDefend.HitTest(touch.position) && touch.phase == TouchPhase.Began)
					{
						Tapped();
						Touchable = 0;
						tapTime = Time.time;
						hitFlag = true;
					}					
				}
			}			
		}
	}

	void FixedUpdate()
	{
		if((Input.touchCount >0) && Touchable == 1 && (GameControl.bowler["Bowl"].time >= 3) && MenuMenu.controlTypeInt ==0)
		{
		    if(Input.GetTouch(0).phase == TouchPhase.Moved)
	        {
				touchDelta= Input.GetTouch(0).deltaPosition;
				// The frame's finger movement becomes a percentage of the screen size. For
				// example, a delta of (-30, 5) on a 1080×1920 screen gives about (-2.78, 0.26).
				normalisedPos.x = (touchDelta.x/Screen.width)*100;
				normalisedPos.y = (touchDelta.y/Screen.height)*100;
				if(norms != null)
				{
	            	norms.text = "Norm X: " + normalisedPos.x  + "  Norm Y: " + normalisedPos.y;
				}
				// Each branch needs more than 1% movement along its own axis and needs that axis
				// to be the larger one. Because of this, at most one branch fires per step. The
				// example delta picks left, which plays the pull shot.
				if(normalisedPos.x < -1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y) )
				{
					SwipedLeft ();
					Mistakes.CheckMistakes();
					Touchable = 0;
					print(touchDelta);
					tapTime = Time.time;
					hitFlag = true;
				}
				if(normalisedPos.x > 1 && Mathf.Abs(normalisedPos.x) > Mathf.Abs(normalisedPos.y) )
				{
					SwipedRight ();
					Mistakes.CheckMistakes();
					Touchable = 0;
					print(touchDelta);
					tapTime = Time.time;
					hitFlag = true;
				}
				if(normalisedPos.y > 1 && Mathf.Abs(normalisedPos.y) > Mathf.Abs(normalisedPos.x) )
				{
					SwipedUp ();
					Mistakes.CheckMistakes();
					Touchable = 0;
					tapTime = Time.time;
					hitFlag = true;
				}
				// The down swipe sets no hitFlag. It still uses up the delivery's single shot by
				// setting Touchable to 0.
				if(normalisedPos.y < -1 && Mathf.Abs(normalisedPos.y) > Mathf.Abs(normalisedPos.x))
				{
					SwipedDown ();
					Mistakes.CheckMistakes();
					Touchable = 0;
					tapTime = Time.time;
				}
			}
        }
	}
		
	void FingerGestures_OnSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
	{
	
	}
		
    void OnDisable()
    {
        // Don't forget to unregister the event when the component is disabled:
        FingerGestures.OnTap -= FingerGestures_OnTap;
        FingerGestures.OnFingerSwipe -= FingerGestures_OnSwipe;
    }
	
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
		// A lengthIndex of 3 plays HitHead whatever the line. If lineIndex is outside 0 to 2, no
		// animation plays and no flag is set.
		if(Bowler.lengthIndex==3)
		{
			batter.animation.Play("HitHead");
		}
		else if(Bowler.lineIndex == 0)
		{
			batter.animation.Play("DriveStraight");
			straightDrivePlayed = true;
		}
		else if(Bowler.lineIndex == 1)
		{
			batter.animation.Play("DriveCover");
			coverDrivePlayed = true;
		}
		else if(Bowler.lineIndex == 2)
		{
			batter.animation.Play("DriveCover");
			coverDrivePlayed = true;
			Sounds.CrowdAww();
		}
	}
	
	void SwipedDown()
	{
		// Lengths 0 and 1 are left alone and length 2 is evaded. Any other length plays nothing.
		if(Bowler.lengthIndex == 0 || Bowler.lengthIndex == 1)
		{
			batter.animation.Play("Leave");
			Sounds.CrowdAww();
		}
		else if(Bowler.lengthIndex==2)
		{
            // Ball reads evadePlayed to skip its head-hit handling.
            evadePlayed=true;
			batter.animation.Play("Evade");
			Sounds.CrowdAww();
		}
	}
	
	void Tapped()
	{
        // defendPlayed is set before the line check, so it is true even when lineIndex matches no
        // animation.
        defendPlayed = true;
		if(Bowler.lineIndex == 0)
		{
			batter.animation.Play("Defend");
		}
		else if(Bowler.lineIndex == 1 || Bowler.lineIndex == 2)
		{
			batter.animation.Play("DefendCover");
		}
    }
}
