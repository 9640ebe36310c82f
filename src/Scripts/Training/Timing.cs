/*
 * Turns the moment the player commits to a shot into a response on this object's rigidbody. Each
 * FixedUpdate recomputes delta as tap time minus release time. When BasicTap raises hitFlag,
 * GetTiming grades delta, scaled by ball speed, into a timing band, a speed multiplier and a
 * delay. The branch for whichever shot flag is set then picks a direction and strength, updates
 * score, aggression and mistakes, and starts HitBall. HitBall waits the delay and applies one
 * impulse built from the static direction and speed fields, which every Timing instance shares.
 */
using UnityEngine;
using System.Collections;

public class Timing : MonoBehaviour 
{
	/// <summary>
	/// delta is in seconds, tap time minus release time, so it goes negative when the tap comes
	/// before release; multiplier holds GetTiming's last grade.
	/// </summary>
	public static float delta, multiplier; //Time between touch and release
	/// <summary>
	/// Direction of the next impulse; HitBall adds a random offset to the x part only.
	/// </summary>
	public static float VectorX, VectorY, VectorZ;
	public static float speedMultiplier;//Multiplier for effect of timing on speed of return
	public static float reboundMultiplier;//Multiplier for rebound depending on speed of ball
	public static float delay;//For how long to wait before hitting (to let shot be played)
	public Animation cameraOnDrive;
	public static GUIText GUITiming;
	public static int scoreCurrent;
	/// <summary>
	/// Band set by GetTiming: 0 for very early or beyond very late, 2 early, 3 early good, 4
	/// excellent, 5 good late, 6 late, 7 very late; GetTiming never sets 1.
	/// </summary>
	public static int timing;
	/// <summary>
	/// Set to the same value as timing; the defend branches need it to be at least 2.
	/// </summary>
	public static int defendTiming;
	public float signA;
	public int sign;
	
	//For Nicks
	public static int nickChance;
	public static int nickRand;
	public static int nick;//1=would be nick
	public Animation cameraPull;
	public static float randX;
	
	// Use this for initialization
	void Start () 
	{
		delta = 0;//If 0, bowled because early
		
		GUITiming = GameObject.FindWithTag ("GUITiming").guiText;
		
		// Both camera fields take the same Animation, so the pull and on-drive clips play on one
		// camera component.
		cameraPull = GameObject.FindGameObjectWithTag ("Camera").animation;
		cameraOnDrive = GameObject.FindGameObjectWithTag ("Camera").animation;
		
		sign = 0;
		signA = 0;
	}
	
	void FixedUpdate() 
	{
		// Recomputed every physics tick so delta is current when a hit is handled; the rebound
		// factor below is (ballSpeed/25) squared, 1 at speed 25 and 1.44 at 30.
		delta = BasicTap.tapTime - GameControl.releaseTime;//negative - Out Early
		//Rebound speed multiplier depending on speed of ball
		reboundMultiplier = 1 * ((Bowler.ballSpeed / 25))*((Bowler.ballSpeed / 25));
		
		if (BasicTap.hitFlag == true)
		{
			// Cleared at once so each raised flag is handled in a single physics tick.
			BasicTap.hitFlag = false;
			
				// GetTiming also sets timing, defendTiming and delay, which every branch below and
				// HitBall read, so it has to run before them.
				float timingMultiplier = GetTiming();//Higher for better timing
				
			//Defends
			if (BasicTap.defendPlayed == true)
			{
				// A defence moves the ball only when the delivery allows that defence and the
				// timing is at least early; it lowers aggression instead of raising it.
				if (Bowler.defendOnStraight == true && defendTiming >= 2)
				{
					VectorX = 0.05f; VectorY = -0.1f; VectorZ = 1;
					speedMultiplier = 2.5f * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.RemoveAgression(1);
				}
				if (Bowler.defendOnCover == true && defendTiming >= 2)
				{
					VectorX = 0.09f; VectorY = -0.1f; VectorZ = 1;
					speedMultiplier = 2.5f * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.RemoveAgression(1);
				}
			}
			if (BasicTap.pullPlayed == true)//Pull)
			{
				cameraPull.animation.Play("camera_pull");
				if (Bowler.pullOn == true)
				{
					// Early good through good late give a pulled six: score rises by 6 and
					// aggression by 3.
					if (timing == 3 || timing == 4 || timing == 5)//Exc
					{
						VectorX = -1; VectorY = 0; VectorZ = 0.5f;
						speedMultiplier = 4.5f * timingMultiplier * reboundMultiplier;
						StartCoroutine(HitBall());
						scoreCurrent += 6;
						StartCoroutine(ShotResult.ShowResultDelay(6, 0.5f));
						Bowler.AddAgression(3);
					}
					// Early timing stores a zero direction but starts no HitBall, so this branch
					// applies no impulse.
					if (timing == 2)//Live
					{
						VectorX = 0.0f; VectorY = 0; VectorZ = 0;
					}
					// Late or very late takes the branch marked out: a weak upward impulse at
					// speedMultiplier 1, result 10 shown after 0.5 s and an out mistake recorded.
					if (timing >= 6)//Out
					{
						VectorX = 0.2f; VectorY = 1; VectorZ = 0.0f;
						speedMultiplier = 1;
						StartCoroutine(HitBall());
						StartCoroutine(ShotResult.ShowResultDelay(10, 0.5f));
						Mistakes.AddOutMistakes();
					}
				}
			}
			if (BasicTap.cutPlayed == true)//Cut
			{
				cameraPull.animation.Play("camera_pull");
				if (Bowler.cutOn == true)
				{
					// Only an excellent cut scores 4; good-late or late cuts score 2 with a plain
					// rebound and a longer 1 s result delay.
					if (timing == 4)//Exc
					{
						VectorX = 1; VectorY = 0.3f; VectorZ = 0;
						speedMultiplier = 1.5f * timingMultiplier * reboundMultiplier;
						StartCoroutine(HitBall());
						scoreCurrent += 4;
						StartCoroutine(ShotResult.ShowResultDelay(4, 0.5f));
						Bowler.AddAgression(3);
					}
					if (timing == 5 || timing == 6)//Good
					{
						VectorX = 1; VectorY = 0.3f; VectorZ = 0;
						speedMultiplier = 1 * reboundMultiplier;
						StartCoroutine(HitBall());
						scoreCurrent += 2;
						StartCoroutine(ShotResult.ShowResultDelay(2, 1.0f));
						Bowler.AddAgression(1);
					}
				}
			}
			if (BasicTap.straightDrivePlayed == true && Bowler.straightDriveOn == true)//Straight Drive
			{
				if (timing == 4)//Exc
				{
					GameControl.holdTime = 7;
					VectorX = -0.05f; VectorY = -0.2f; VectorZ = 1;
					speedMultiplier = 5.5f * (timingMultiplier) * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.AddAgression(3);
				}
				if (timing == 3 || timing == 5)//Good
				{
					GameControl.holdTime = 7;
					// Integer Random.Range excludes the upper bound, giving -1, 0 or 1; two of the
					// three set signA to 1, so the ball rises about two times in three and dips
					// otherwise.
					sign = Random.Range(-1, 2);
					if (sign == -1 || sign == 0)
					{
						signA = 1;
					}
					if (sign == 1)
					{
						signA = -1;
					}
					VectorX = -0.05f; VectorY = signA*0.1f; VectorZ = 1;
					speedMultiplier = 5.5f * (timingMultiplier) * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.AddAgression(1);
				}
				if (timing == 2)//Live
				{
					VectorX = -0.05f; VectorY = 0.1f; VectorZ = 1;
					speedMultiplier = 2 * reboundMultiplier;
					StartCoroutine(HitBall());
				}
				if (timing == 6)//Out - Mistakes can cause caught behind outs
				{
					// With chance 0, nickRand is never below 0, so a late straight drive always
					// takes the else path.
					CheckNick(0);
					if (nick == 1)
					{
						VectorX = 0.2f; VectorY = 0; VectorZ = 0;
						speedMultiplier = 1;
						StartCoroutine(ShotResult.ShowResultDelay(10, 0.5f));
						Mistakes.AddOutMistakes();
					}
					else
					{
						VectorX = -0.05f; VectorY = 0.1f; VectorZ = 1;
						speedMultiplier = 2 * reboundMultiplier;
					}
					StartCoroutine(HitBall());
				}
			}
			if (BasicTap.coverDrivePlayed == true && Bowler.coverDriveOn == true)//Cover Drive
			{
				if (timing == 4)//Exc
				{
					GameControl.holdTime = 7;
					VectorX = 0.15f; VectorY = -0.2f; VectorZ = 1;
					speedMultiplier = 4.5f * (timingMultiplier) * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.AddAgression(2);
				}
				if (timing == 3 || timing == 5)//Good
				{
					GameControl.holdTime = 7;
					VectorX = 0.15f; VectorY = -0.1f; VectorZ = 1;
					speedMultiplier = 4.5f * (timingMultiplier) * reboundMultiplier;
					StartCoroutine(HitBall());
					Bowler.AddAgression(1);
				}
				if (timing == 2)//Live
				{
					GameControl.holdTime = 6;
					VectorX = 0.1f; VectorY = 0.1f; VectorZ = 1;
					speedMultiplier = 2 * reboundMultiplier;
					StartCoroutine(HitBall());
				}
				if (timing == 6)//Out
				{
					// With chance 9, nickRand values 0 to 8 give a nick, which is 9 of the 11
					// possible values.
					CheckNick(9);
					if (nick == 1)
					{
						GameControl.holdTime = 6;
						VectorX = 0.2f; VectorY = -0; VectorZ = 0;
						speedMultiplier = 1;
						StartCoroutine(ShotResult.ShowResultDelay(10, 0.5f));
						Mistakes.AddOutMistakes();
					}
					else
					{
						GameControl.holdTime = 6;
						VectorX = 0.05f; VectorY = 0.1f; VectorZ = 1;
						speedMultiplier = 2 * reboundMultiplier;
					}
					StartCoroutine(HitBall());
				}
				// A very late cover drive only plays a crowd sound; no impulse is applied.
				if (timing == 7) //Very late
				{
					Sounds.CrowdAww();
				}
			}
		}
	}
	
	//Assign Multiplier based on timing
	public static float GetTiming()
	{
		// time scales seconds by ball speed and is compared with fractions of divider, so the band
		// edges are 8, 9, 10, 11, 12, 14 and 16. Bands share their edges and every if runs, so the
		// later band wins at a boundary. Example: delta 0.4 s at speed 25 gives time 10, which
		// matches early good and excellent; excellent is kept, with multiplier 1, timing 4 and
		// delay 0.20 s.
		float time = delta * Bowler.ballSpeed;
		float divider = 20f;
		
		if (time <= 0.4 * divider)
		{
			multiplier = 0;
			GUITiming.text = "Very Early";
			timing = 0;
			defendTiming = 0;
		}
		if (time >= 0.4 * divider && time <= 0.45 * divider)
		{
			multiplier = 0.5f;
			GUITiming.text = "Early";
			// Balls faster than 23 get a shorter wait before the impulse.
			if (Bowler.ballSpeed > 23) {	delay = 0.20f;	}
			else                           {	delay = 0.30f;	}
			defendTiming = 2;
			timing = 2;
		}
		if (time >= 0.45 * divider && time <= 0.5 * divider)
		{
			multiplier = 0.75f;
			GUITiming.text = "Early Good";
			if (Bowler.ballSpeed > 23) {	delay = 0.20f;	}
			else                           {	delay = 0.25f;	}
			timing = 3;
			defendTiming = 3;
		}					
		if (time >= 0.5 * divider && time <= 0.55 * divider)		
		{
			multiplier = 1.0f;//Playing forward is 1
			GUITiming.text = "Excellent";
			if (Bowler.ballSpeed > 23) {	delay = 0.20f;	}
			else                           {	delay = 0.20f;	}
			timing = 4;
			defendTiming = 4;
		}
		if (time >= 0.55 * divider && time <= 0.6 * divider)
		{
			multiplier = 0.75f;
			GUITiming.text = "Good Late";
			if (Bowler.ballSpeed > 23) {	delay = 0.14f;	}
			else                           {	delay = 0.175f;	}
			timing = 5;//Good
			defendTiming = 5;
		}
		if (time >= 0.6 * divider && time <= 0.7 * divider)
		{
			multiplier = 0.50f; 
			GUITiming.text = "Late";
			if (Bowler.ballSpeed > 23) {	delay = 0.07f;	}
			else                           {	delay = 0.175f;	}
			timing = 6;
			defendTiming = 6;
		}
		if (time >= 0.7 * divider && time <= 0.8 * divider)
		{
			multiplier = 0f;
			GUITiming.text = "Very Late";
			delay = 0f;
			timing = 7;
			defendTiming = 7;
		}
		// Beyond very late, multiplier, delay and both bands are zeroed, giving the same timing 0
		// as very early.
		if (time >= 0.8 * divider)
		{
			multiplier = 0f; 
			delay = 0f;
			timing = 0;
			defendTiming = 0;
		}

		return multiplier;	// multiplier for speed
	}		
	
	IEnumerator HitBall()
	{
		// delay is read when the wait starts, but the direction and speed statics are read after
		// it, so a hit processed in the meantime changes them.
		yield return new WaitForSeconds(delay);
		randX = Random.Range(-0.05f, 0.05f);
		// The impulse is the direction times ballSpeed × speedMultiplier / 2; an excellent
		// straight drive at speed 25 with rebound 1 scales the vector by 25 × 5.5 / 2 = 68.75.
		rigidbody.AddForce((new Vector3(VectorX + randX, VectorY, VectorZ)) * (Bowler.ballSpeed * speedMultiplier/2), ForceMode.Impulse);
		
			Sounds.BatSound();

		// The drive camera clip plays only for straight drives graded excellent or good late.
		if (BasicTap.straightDrivePlayed == true)
		{
			if (timing == 4 || timing == 5)
			{
				cameraOnDrive.animation.Play("camera_ondrive");
			}
		}
	}
	
	//Check whether shot would have resulted in a nick
	public static int CheckNick(int nickChance)
	{
		// Integer Random.Range excludes 11, so nickRand is 0–10 and a nick occurs with probability
		// nickChance/11. The parameter hides the static nickChance field, which is left unchanged.
		nickRand = Random.Range(0, 11);//0-10 //Chance is out of 10
		if (nickRand < nickChance)
		{
			nick = 1;
		}
		else
		{
			nick = 0;
		}
		
		return nick;
	}
}
