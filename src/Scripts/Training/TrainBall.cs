/*
 * Drives one training delivery. On creation it has the bowling machine pick line, length and
 * speed, and on the first physics tick it gets one impulse from those values. It is destroyed
 * three seconds after release. Contact with the batter or the stumps triggers sounds, the hit
 * animation and the stumps flag.
 */
using UnityEngine;

public class TrainBall : MonoBehaviour {
	
	private int flag;
	public Animation batter;
	public AudioSource backNetAudio;
	
	// Use this for initialization
	void Start () 
	{
		backNetAudio = GameObject.FindWithTag ("AudioBackNet").audio;
		//Assign other objects
		batter = GameObject.FindGameObjectWithTag ("Batter").animation;
		
		TrainBowlingMachine.chooseLength();
		
		flag = 0;
		
		TrainGameControl.stumpsHit = false;
	}
	
	void FixedUpdate()
	{
		if (flag == 0)
		{
			// Multiplying by -ballSpeed makes x equal line × speed, sends the ball toward negative
			// z and gives it a downward push of length × speed.
			rigidbody.AddForce(new Vector3
			(-TrainBowlingMachine.line, TrainBowlingMachine.length, 1) * (-TrainBowlingMachine.ballSpeed), ForceMode.Impulse);
			flag = 1;
		}
		
		if (Time.time > TrainGameControl.releaseTime + 3)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "BackNet")
		{
			backNetAudio.Play();
		}
		if (other.gameObject.tag == "Batter" && TrainBowlingMachine.lengthIndex == 2
			&& TrainBasicTap.evadePlayed == false)
		{
			batter.animation.Play("HitHead");
			TrainSounds.GotHit();
		}
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		if (collision.gameObject.tag == "Stumps")
		{
			TrainSounds.StumpHit();
			TrainGameControl.stumpsHit = true;
			Debug.Log("Stump Hit");
		}
	}
	
}
