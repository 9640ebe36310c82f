/*
 * Positions a timing marker horizontally from timing codes: SetMarker picks markerPosition.x, and
 * FixedUpdate copies markerPosition onto the marker every step.
 */
using UnityEngine;
using System;

public class TrainMarker : MonoBehaviour
{
	public static Vector3 markerPosition;
	public static GameObject timingMarker;
	
	// Use this for initialization
	void Start ()
	{
		timingMarker = GameObject.FindGameObjectWithTag("TimingMarker");
		// Only x is replaced, so y and z keep the marker's placement in the scene.
		markerPosition = timingMarker.transform.position;
		markerPosition.x = 0.5f;
		
	}
	
	void FixedUpdate ()
	{
		timingMarker.transform.position = markerPosition;
	}
	
	/// <summary>
	/// The checks run in order and none return, so when the two codes match different blocks the
	/// last one wins; for example timing 6 with defendTiming 2 ends at 0.07. The random offset is 0
	/// to 0.1, and code 4 uses half of it, giving 0.50 to 0.55.
	/// </summary>
	public static void SetMarker(int timing, int defendTiming)
	{
		float randomOffset = UnityEngine.Random.Range(0,0.1f);
		if (timing == 7 || defendTiming == 7 || defendTiming == 0) {
			
			markerPosition.x = 0.93f;
			timingMarker.transform.position = markerPosition;
		}
		if (timing == 6 || defendTiming == 6) {
			
			markerPosition.x = 0.80f + randomOffset;
			timingMarker.transform.position = markerPosition;	
		}
		if (timing == 5 || defendTiming == 5) {
			
			markerPosition.x = 0.70f + randomOffset;
			timingMarker.transform.position = markerPosition;
		}
		if (timing == 4 || defendTiming == 4) {
			
			markerPosition.x = 0.50f + randomOffset/2;
			timingMarker.transform.position = markerPosition;
		}
		if (timing == 3) {
			
			markerPosition.x = 0.30f + randomOffset;
			timingMarker.transform.position = markerPosition;
		}
		if (timing == 2 || defendTiming == 3) {
			
			markerPosition.x = 0.20f + randomOffset;
			timingMarker.transform.position = markerPosition;
		}
		if (timing == 1 || defendTiming == 2 || defendTiming == 1) {
			
			markerPosition.x = 0.07f;
			timingMarker.transform.position = markerPosition;
		}
	}
}
