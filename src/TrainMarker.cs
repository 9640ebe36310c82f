using UnityEngine;
using System;

public class TrainMarker : MonoBehaviour
{
	public static Vector3 temp;
	public static GameObject tst;
	
	// Use this for initialization
	void Start ()
	{
		tst = GameObject.FindGameObjectWithTag("TimingMarker");
		temp = tst.transform.position;
		temp.x = 0.5f;
		
	}
	
	void FixedUpdate ()
	{
		tst.transform.position = temp;
	}
	
	public static void SetMarker(int Timing, int DefendTiming)
	{
		float randomOffset = UnityEngine.Random.Range(0,0.1f);
		if (Timing == 7 || DefendTiming == 7 || DefendTiming == 0) {
			
			temp.x = 0.93f;
			tst.transform.position = temp;
		}
		if (Timing == 6 || DefendTiming == 6) {
			
			temp.x = 0.80f + randomOffset;
			tst.transform.position = temp;	
		}
		if (Timing == 5 || DefendTiming == 5) {
			
			temp.x = 0.70f + randomOffset;
			tst.transform.position = temp;
		}
		if (Timing == 4 || DefendTiming == 4) {
			
			temp.x = 0.50f + randomOffset/2;
			tst.transform.position = temp;
		}
		if (Timing == 3) {
			
			temp.x = 0.30f + randomOffset;
			tst.transform.position = temp;
		}
		if (Timing == 2 || DefendTiming == 3) {
			
			temp.x = 0.20f + randomOffset;
			tst.transform.position = temp;
		}
		if (Timing == 1 || DefendTiming == 2 || DefendTiming == 1) {
			
			temp.x = 0.07f;
			tst.transform.position = temp;
		}
	}
}
