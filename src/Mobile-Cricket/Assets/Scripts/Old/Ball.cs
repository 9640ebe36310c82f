/*
 * Gives the ball the ball type's material, pushes it once with the bowler's line, length and
 * speed, and removes it after a delay. On contact it checks for a head hit that was not evaded and
 * for the stumps.
 */
using UnityEngine;

public class Ball : MonoBehaviour 
{
    private int flag = 0;
    public  Animation batter;
	public  Material matBallODI;
	public  Material matBallTest;
	
	void Start()
	{
		matBallODI= Resources.Load("matBallODI",typeof(Material)) as Material;
		matBallTest= Resources.Load("matBallTest",typeof(Material)) as Material;
		if(PlayerPrefs.GetInt("TestMode")==0)
		{
			renderer.material = matBallODI;
		}
		else
		if(PlayerPrefs.GetInt("TestMode")==1)
		{
			renderer.material = matBallTest;
		}
		
		batter = GameObject.FindGameObjectWithTag("Batter").animation;
		flag = 0;
		Debug.Log("Line Index: " + Bowler.lineIndex + "\t\tLength Index: " + Bowler.lengthIndex + "\t\tSpeed Index: " + Bowler.speedIndex);
	}
	
    void FixedUpdate()
    {
		if(flag == 0)
        {
            rigidbody.AddForce(new Vector3(-Bowler.line, Bowler.length, 1) * -Bowler.ballSpeed, ForceMode.Impulse);
            flag = 1;
        }

        // With releaseTime 5 and holdTime 8, the ball is destroyed once Time.time passes 10.
        if (Time.time >  GameControl.releaseTime + (GameControl.holdTime - 3))
        {
        	Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Pitch")
        {
            print(1);
        }
            
        // An Evade swipe in BasicTap sets evadePlayed, which stops the head hit here.
        if (other.gameObject.tag == "Batter" && Bowler.lengthIndex == 2 && BasicTap.evadePlayed==false )
        {
			batter.animation.Play("HitHead");
			Sounds.GotHit();
			GameControl.batterHit += 1;
			Mistakes.CheckHeadHits();
		}

		// This check runs on every trigger entry, whatever the collider, and looks at the shared
		// batterHit count.
		if (GameControl.batterHit == 4)
		{
			StartCoroutine(ShotResult.ShowResultDelay(10,0.5f));
		}
	}	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag=="Stumps")
		{
			StartCoroutine(ShotResult.ShowResultDelay(10,0.5f));
			Sounds.StumpHit();
			Mistakes.AddOutMistakes();
		}

	}
}
