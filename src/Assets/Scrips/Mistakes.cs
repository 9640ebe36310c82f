/*
 * Keeps a static count of batting mistakes, zeroed when the scene starts, which other scripts
 * raise through the three static methods.
 */
using UnityEngine;

public class Mistakes : MonoBehaviour {
	public static int mistakes = 0;
	// Use this for initialization
	void Start () {
		mistakes = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Adds one for each shot played without its matching Bowler flag, so one call can add up to
	/// four.
	/// </summary>
	public static void CheckMistakes () {


		if (BasicTap.pullPlayed == true && Bowler.pullOn == false) {
			mistakes++;
		}
		if (BasicTap.cutPlayed == true && Bowler.cutOn == false) {
			mistakes++;
		}
		if (BasicTap.straightDrivePlayed == true && Bowler.straightDriveOn == false) {
			mistakes++;
		}
		if (BasicTap.coverDrivePlayed == true && Bowler.coverDriveOn == false) {
			mistakes++;
		}

}

	public static void CheckHeadHits () {
		mistakes++;
	}

	public static void AddOutMistakes () {
		mistakes++;
	}
}
