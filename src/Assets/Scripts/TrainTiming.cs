/*
 * Judges how well a tap was timed against the ball's release and turns that into a shot. Each
 * physics step, FixedUpdate updates the tap delay and a rebound factor that depends on machine
 * speed. When TrainBasicTap raises hitFlag, it calls GetTiming to sort the delay into timing
 * bands, picks a direction and strength for the shot played, and starts HitBall, which pushes this
 * object's rigidbody after a short wait. In tutorial mode it also reports qualifying shots to
 * TrainShotResult and moves to the next lesson after enough of them. State is shared with other
 * scripts through static fields.
 */
using UnityEngine;
using System.Collections;

public class TrainTiming : MonoBehaviour {

	/// <summary>
	/// Seconds between the ball's release and the tap, refreshed every FixedUpdate.
	/// </summary>
	public static float delta;
	public static float multiplier;
	/// <summary>
	/// Direction for the next impulse. HitBall reads these only after its wait, so a later write
	/// made before it fires changes the hit.
	/// </summary>
	public static float VectorX;
	public static float VectorY;
	public static float VectorZ;
	public static float speedMultiplier;
	/// <summary>
	/// Scales shot strength by machine speed band; outside 100 to 140 it keeps its previous value.
	/// </summary>
	public static float reboundMultiplier;
	public static float delay;
	public static GUIText GUITiming;
	public static int scoreCurrent;
	
	/// <summary>
	/// Timing band set by GetTiming: 2 to 6 are hits with 4 the best, 7 is late, and 0 is too early
	/// or very late. defendTiming follows the same bands but is 1 when early.
	/// </summary>
	public static int timing;
	public static int defendTiming;
	
	public static int nickChance;
	public static int nickRand;
	public static int nick;
	
	public Animation cameraPull;
	
	/// <summary>
	/// Successful tutorial shots in the current lesson; TutorialA resets it to zero and
	/// TrainShotResult.ShowResultDelay raises it.
	/// </summary>
	public static int goodTutorialShots;
	
	public static float randX;
	
	void Start () {
		
		delta = 0f;
		
		cameraPull = GameObject.FindGameObjectWithTag("Camera").animation;
	
	}
	
	void FixedUpdate () {
	
		
		delta = TrainBasicTap.tapTime - TrainGameControl.releaseTime;
		
		if(TrainSetUp.machineSpeed>=100f)
		{
			
			if(TrainSetUp.machineSpeed <=110f)
			{
				// Evaluated left to right as 1.5 * ballSpeed * ballSpeed / 625, so ballSpeed 25
				// gives 1.5 and ballSpeed 20 gives 0.96.
				reboundMultiplier = (1.5f * TrainBowlingMachine.ballSpeed/25 * TrainBowlingMachine.ballSpeed/25);
				}
		}
		
		if(TrainSetUp.machineSpeed >110f)
		{
			
			if(TrainSetUp.machineSpeed <=130f)
			{
				
				reboundMultiplier = (0.9f * TrainBowlingMachine.ballSpeed/25 * TrainBowlingMachine.ballSpeed/25);
			
			}
			
		}
		if(TrainSetUp.machineSpeed >130f)
		{
			
			if(TrainSetUp.machineSpeed <=140f)
			{
				
				reboundMultiplier = (0.5f * TrainBowlingMachine.ballSpeed/25 * TrainBowlingMachine.ballSpeed/25);
			
			}
			
		}
		
		
		if(TrainBasicTap.hitFlag==true) {
		
			// Cleared first so a single tap is handled in only one physics step.
			TrainBasicTap.hitFlag=false;
			
			
			// Must run before the branches below, since they read the timing and defendTiming it
			// sets.
			float mult = GetTiming();
			
				// Defensive shots only need defendTiming 2 or more, and their strength ignores
				// timing quality: it is 2.5 times the rebound factor.
				if ((TrainBasicTap.defendPlayed==true)  && (TrainBowlingMachine.defendOnStraight == true) && (defendTiming >=2)) {

			
					VectorX= 0.05f;
					VectorY=-0.1f;
					VectorZ=1f;
					speedMultiplier=2.5f * reboundMultiplier ;
			
					StartCoroutine(HitBall());
			
				}
		
				if ((TrainBasicTap.defendPlayed==true)  && (TrainBowlingMachine.defendOnCover == true) && (defendTiming >=2)) {

					VectorX= 0.2f;
					VectorY=-0.1f;
					VectorZ=1f;
					speedMultiplier=2.5f * reboundMultiplier ;
			
					StartCoroutine(HitBall());
			
				}
				
						
				if ((TrainBasicTap.pullPlayed==true) && (TrainBowlingMachine.pullOn == true)) {
				
					if(((timing==3) || (timing==4) || (timing==5)))
					{
						
						VectorX= -1f;
						VectorY= 0f;
						VectorZ= 0.5f;
						speedMultiplier=4f * mult* reboundMultiplier;
						StartCoroutine(HitBall());
						
					}
									
					// A pull at timing 2 or at 6 and above only sets the vectors; no HitBall is
					// started for these bands here.
					if(timing==2) {
						
						VectorX=0f;
						VectorY= 0f;
						VectorZ= 0f;
						
					}
					
				
					if(timing>=6) {
						
						VectorX=0.2f;
						VectorY= 1f;
						VectorZ= 0f;
												
						
						speedMultiplier=1f;
						
					}
					
					
				
				}

   			if ((TrainBasicTap.cutPlayed==true) && (TrainBowlingMachine.cutOn == true)) {
					    
				
					if(((timing==2) || (timing==3) || (timing==4)))
					{
						
				
						VectorX= 1f;
						VectorY= 0.3f;
						VectorZ= 0f;
					
						speedMultiplier=1.5f * mult * reboundMultiplier;
			
						StartCoroutine(HitBall());
						
						scoreCurrent = scoreCurrent+4;
						
					} 
					
					
				
					if(((timing==2) || (timing==5) || (timing==6)))
					{
						
			
						VectorX= 1f;
						VectorY= 0.3f;
						VectorZ= 0f;
					
						speedMultiplier=1f * reboundMultiplier;
			
						StartCoroutine(HitBall());
						
						scoreCurrent = scoreCurrent+4;
						
					} 
					
				}
				
				
				if ((TrainBasicTap.straightDrivePlayed==true) && (TrainBowlingMachine.straightDriveOn == true)) {
					
					// Perfect straight drive: with mult 1, ballSpeed 25 and reboundMultiplier 1.5,
					// speedMultiplier is 4.5 * 1 * 1.5 = 6.75.
					if(timing==4)
					{
					
						TrainGameControl.holdTime=7;
						
						VectorX=-0.05f;
						VectorY= 0.2f;
						VectorZ= 1f;
						speedMultiplier=4.5f * mult* reboundMultiplier;
						
						StartCoroutine(HitBall());
						
					}
					
					if((timing==3) || (timing==5))
					{
					
						VectorX=-0.05f;
						VectorY= 0.1f;
						VectorZ= 1f;
						speedMultiplier=4.5f * mult* reboundMultiplier;
						
						TrainGameControl.holdTime=7;
						
						StartCoroutine(HitBall());
					}
					
					if(timing==2) {
						
						
						VectorX=-0.05f;
						VectorY= 0.1f;
						VectorZ= 1f;
						speedMultiplier=2f * reboundMultiplier;
						StartCoroutine(HitBall());	
						
					}
					
					// CheckNick(0) can never return 1, so the straight drive at timing 6 always
					// takes the else path; the cover drive below uses CheckNick(9).
					if(timing==6) {
										
						CheckNick(0);
						if (nick == 1) {
																					
							VectorX=0.2f;
							VectorY= 0f;
							VectorZ= 0f;
						
							speedMultiplier=1f;
						
						} else {
						
							VectorX=-0.05f;
							VectorY= 0.1f;
							VectorZ= 1f;
							speedMultiplier=2f * reboundMultiplier;
						}
						
						StartCoroutine(HitBall());
						
					}
					
					
				
				}
				
				
				if ((TrainBasicTap.coverDrivePlayed==true) && (TrainBowlingMachine.coverDriveOn == true)) {
					
						if(timing==4)
					{
					
						TrainGameControl.holdTime=7;
						
						VectorX=0.1f;
						VectorY=-0.2f;
						VectorZ= 1f;
						speedMultiplier=5.5f * mult* reboundMultiplier;
						
						StartCoroutine(HitBall());
						
					}
					
					if((timing==3) || (timing==5))
					{
					
						TrainGameControl.holdTime=7;
						
						VectorX=0.1f;
						VectorY=-0.1f;
						VectorZ= 1f;
						speedMultiplier=5.5f * mult* reboundMultiplier;
						
						StartCoroutine(HitBall());
					}
					
					if(timing==2) {
						
						TrainGameControl.holdTime=6;
						VectorX=0.1f;
						VectorY= 0.1f;
						VectorZ= 1f;
						speedMultiplier=2f * reboundMultiplier;
						StartCoroutine(HitBall());	
						
					}
					
					if(timing==6) {
						
						// nickRand runs from 0 to 10, so the values 0 to 8 nick: 9 chances in 11.
						CheckNick(9);
						if (nick == 1) {
						
							TrainGameControl.holdTime=6;
						
							VectorX=0.2f;
							VectorY= 0f;
							VectorZ= 0f;
						
							speedMultiplier=1f;
						} else {
						
							TrainGameControl.holdTime=6;
						
							VectorX=0.05f;
							VectorY= 0.1f;
							VectorZ= 1f;
							speedMultiplier=2f * reboundMultiplier;
						}
						
						StartCoroutine(HitBall());
					}
					
				}
				
				if(TutorialA.TutorialMode==true)
				{	
					
					// Level 0 accepts any defensive timing from 2 to 7.
					if ((TutorialA.TutLevel == 0) && (defendTiming >=2) && (defendTiming <= 7)) {
				
						// The success is counted 0.5 s later, so the check below sees only earlier
						// successes: the third success sees 2 and starts Next.
						StartCoroutine(TrainShotResult.ShowResultDelay(1,0.5f));
						
						if(goodTutorialShots>=2) {
						
							StartCoroutine(TrainShotResult.Next());
						}
						
					}
					
					if ((TutorialA.TutLevel == 1)) {
						
						if (((defendTiming == 1) || (defendTiming == 2)) || ((timing == 1) || (timing == 2) || (timing == 3) || (timing == 4) || (timing == 5) || (timing == 6))) {
				
							StartCoroutine(TrainShotResult.ShowResultDelay(1,0.5f));
							
							if(goodTutorialShots>=2) {
						
								StartCoroutine(TrainShotResult.Next());
							}
							
						}
					}
					
					// Levels 2 and 4 need timing 3, 4 or 5.
					if (((TutorialA.TutLevel == 2) || (TutorialA.TutLevel == 4) )) {
						
						if ((timing == 3) || (timing == 4) || (timing == 5)) {
				
							StartCoroutine(TrainShotResult.ShowResultDelay(1,0.5f));
							
							if(goodTutorialShots>=2) {
						
								StartCoroutine(TrainShotResult.Next());
							}
							
						}
					}
					
					if ((TutorialA.TutLevel == 5) ) {
						
						if ((timing == 2) || (timing == 3) || (timing == 4)|| (timing == 5) || (timing == 6) ) {
				
							StartCoroutine(TrainShotResult.ShowResultDelay(1,0.5f));
							
							if(goodTutorialShots>=2) {
						
								StartCoroutine(TrainShotResult.Next());
							}
							
						}
					}
					
					if ((TutorialA.TutLevel == 3)) {
						
						if (((defendTiming == 1) || (defendTiming == 2)) || ((timing == 1) || (timing == 2) || (timing == 3) || (timing == 4) || (timing == 5) || (timing == 6))) {
				
							StartCoroutine(TrainShotResult.ShowResultDelay(1,0.5f));
							
							if(goodTutorialShots>=2) {
						
								StartCoroutine(TrainShotResult.Next());
							}
							
						}
					}
					
				}
				
				
			}
	
	}
	
		
	
	
	
	/// <summary>
	/// Scales the tap delay by ball speed, so the same delay counts as later for a faster ball, and
	/// sorts the result into bands on a 20-unit reaction scale. Example: delta 0.42 s at ballSpeed
	/// 25 gives 10.5, inside 10 to 11, so timing is 4, multiplier 1 and delay 0.2. Bounds are
	/// inclusive and checked in order, so a value on a boundary, such as 9, ends in the later band
	/// (3). Returns the quality multiplier and passes both bands to TrainMarker.
	/// </summary>
	public static float GetTiming () {
	
			float time = TrainTiming.delta * TrainBowlingMachine.ballSpeed;
		
			float reactionTiming = 20f;
		
			//Normal Ball
		
			if(time <= (0.4 * reactionTiming)) {
				// The early band leaves delay at its previous value.
				multiplier = 0f;
				timing=0;
				defendTiming = 1;
			}
			if((time >= (0.4 * reactionTiming)) && (time <= (0.45 * reactionTiming))) {
				multiplier = 0.50f;
				
				
				// Balls faster than speed 23 get a shorter wait before the impulse.
				if (TrainBowlingMachine.ballSpeed>23) {
					delay = 0.2f;
				} else {
					delay = 0.3f;
				}
				
				defendTiming = 2;
				timing=2;
				
			}
			if((time >= (0.45 * reactionTiming)) && (time <= (0.5 * reactionTiming))) {
				multiplier = 0.75f;
				
				if (TrainBowlingMachine.ballSpeed>23) {
					delay = 0.2f;
				} else {
					delay = 0.25f;
				}
				
				defendTiming = 3;
				timing=3;
				
			}
			if((time >= (0.5 * reactionTiming)) && (time <= (0.55 * reactionTiming))) {
				multiplier = 1f;
				
				if (TrainBowlingMachine.ballSpeed>23) {
					delay = 0.2f;
				} else {
					delay = 0.25f;
				}
				
				defendTiming = 4;
				timing=4;
			}
			if((time >= (0.55 * reactionTiming)) && (time <= (0.6 * reactionTiming))) {
				multiplier = 0.75f;
				
				if (TrainBowlingMachine.ballSpeed>23) {
					delay = 0.150f;
				} else {
					delay = 0.2f;
				}
				
				timing=5;
				defendTiming = 5;
			}
			
			
			if((time >= (0.6 * reactionTiming)) && (time <= (0.7 * reactionTiming))) {
				multiplier = 0.50f;
				
				if (TrainBowlingMachine.ballSpeed>23) {
					delay = 0.07f;
				} else {
					delay = 0.175f;
				}
				timing=6;
				defendTiming = 6;
			}
			if((time >= (0.7 * reactionTiming)) && (time <= (0.8 * reactionTiming))) {
				multiplier = 0f;
				delay = 0.00f;
				timing=7;
				defendTiming = 7;
			}
			
			
			//late timings
			
			if(time >= (0.8f * reactionTiming) ) {
				multiplier = 0f;
				delay = 0.00f;
				timing=0;
				defendTiming = 0;
			}
		
			
			TrainMarker.SetMarker(timing,defendTiming);
		
			return multiplier;
		}
	
		/// <summary>
		/// Waits delay seconds, then applies an impulse of (VectorX plus jitter, VectorY, VectorZ)
		/// times ballSpeed * speedMultiplier / 2 to this object's rigidbody, and plays the bat
		/// sound. For ballSpeed 25 and speedMultiplier 6.75, the vector is scaled by 84.375.
		/// </summary>
		IEnumerator HitBall() {
		yield return new WaitForSeconds(delay);
			
			
			// Random sideways jitter of up to 0.05 either way, so repeated shots do not land in
			// the same place.
			randX = Random.Range(-0.05f,0.05f);
			
			
			rigidbody.AddForce(new Vector3(VectorX+randX, VectorY, VectorZ)*((TrainBowlingMachine.ballSpeed*speedMultiplier)/2), ForceMode.Impulse);
		
			TrainSounds.BatSound();
				
			}
	
		/// <summary>
		/// Sets and returns nick: 1 when a roll from 0 to 10 is below nickChance. So nickChance 0
		/// never nicks and 11 always does.
		/// </summary>
		static public int CheckNick(int nickChance) {
			
			nickRand = Random.Range(0,11);
			
			if (nickRand < nickChance)
				nick = 1;
			else
				nick = 0;
			
			
			return nick;
		
		}
	
}
