/*
 * Chooses each training delivery and publishes it through static fields. chooseLength first
 * applies fixed tutorial settings. Random mode may then replace length and line, and a speed index
 * is always drawn. The values are looked up in the length, line and speed tables, and the shots
 * that count as available for that length and line are set. Other classes read these statics to
 * move the ball and grade the batter's response.
 */
using UnityEngine;

public class TrainBowlingMachine : MonoBehaviour
{	
	//Chosen ball length/line
	public static float length;
	public static float line;
	//Whether shot is on
	public static bool pullOn;
	public static bool cutOn;
	public static bool defendOnStraight;
	public static bool defendOnCover;
	public static bool straightDriveOn;
	public static bool coverDriveOn;
	public static bool evadeOn;
	//For Faster balls
	public static float ballSpeed;
	//final lineLength that is selected
	public static int lengthIndex;//0,1,2 for length
	public static int lineIndexA;//0-9
	public static int lineIndex;//0,1,2 for line
	public static int speedIndex;//0,1,2
	public static float[] speedsArray;
	public static float[] lengthsArray;
	
	// Use this for initialization
	void Start () 
	{
		straightDriveOn = false;
		pullOn = false;
	}
	
	void FixedUpdate()
	{
	}
	
	public static void chooseLength()
	{
		// Tutorial levels 0–5 fix machine speed, line and length; any other level, or play outside
		// the tutorial, keeps the previous values unless random mode replaces line and length.
		if (TutorialA.TutorialMode == true)
		{
			if (TutorialA.TutLevel == 0)
			{
				TrainSetUp.machineSpeed = 115;
				lineIndex = 0;
				lengthIndex = 1;
			}
			if (TutorialA.TutLevel == 1)
			{
				TrainSetUp.machineSpeed = 115;
				lineIndex = 1;
				lengthIndex = 1;
			}
			if (TutorialA.TutLevel == 2)
			{
				TrainSetUp.machineSpeed = 115;
				lineIndex = 1;
				lengthIndex = 0;
			}
			if (TutorialA.TutLevel == 3)
			{
				TrainSetUp.machineSpeed = 120;
				lineIndex = 0;
				lengthIndex = 2;
			}
			if (TutorialA.TutLevel == 4)
			{
				TrainSetUp.machineSpeed = 120;
				lineIndex = 0;
				lengthIndex = 2;
			}
			if (TutorialA.TutLevel == 5)
			{
				TrainSetUp.machineSpeed = 120;
				lineIndex = 1;
				lengthIndex = 2;
			}
		}
		
		if (TrainSetUp.randomEnabled == true)
		{
			lengthIndex = Random.Range(0, 3);//0, 1, 2 for lengths
			// lineIndexA 0–4 gives straight (5 in 10), 5–8 gives off (4 in 10) and 9 gives cover
			// (1 in 10).
			lineIndexA = Random.Range(0, 10);//0-9, for 5:4:1 ratio for lines for straight:15m/off:cover 
			if (lineIndexA >= 0 && lineIndexA <= 4)
			{
				lineIndex = 0;//Straight
			}
			else if (lineIndexA > 4 && lineIndexA <= 8)
			{
				lineIndex = 1;//15m/Off
			}
			else if (lineIndexA > 8 && lineIndexA <= 10)
			{
				lineIndex = 2;//Cover
			}
		}
		// All three speed entries are equal, so the drawn index does not change the speed.
		speedIndex = Random.Range(0, 3);//Always random
		
		lengthsArray = GetBallLengths();
		// lengthIndex picks the vertical factor and lineIndex a fixed sideways factor; TrainBall
		// multiplies both by ballSpeed.
		length = lengthsArray[lengthIndex];
		float[] lineArray = new float[3];
		lineArray[0] = -0.045f; lineArray[1] = -0.005f; lineArray[2] = 0.03f;
		line = lineArray[lineIndex];
		speedsArray = GetBallSpeeds();
		ballSpeed = speedsArray[speedIndex];
		
		// Lengths 0 and 1 open the drive and defence for their line, and the cover line (2) opens
		// none. Length 2 allows evading, plus the pull on the straight line or the cut on the
		// other lines.
		if (lengthIndex == 0 || lengthIndex == 1)
		{
			if (lineIndex == 0)//Straight
			{
				straightDriveOn = true;
				coverDriveOn = false;
				pullOn = false;
				defendOnStraight = true;
				defendOnCover = false;
				evadeOn = false;
				cutOn = false;
			}
			if (lineIndex == 1)//15m/Off
			{
				straightDriveOn = false;
				coverDriveOn = true;
				pullOn = false;
				defendOnStraight = false;
				defendOnCover = true;
				evadeOn = false;
				cutOn = false;
			}
			if (lineIndex == 2)//Cover
			{
				straightDriveOn = false;
				coverDriveOn = false;
				pullOn = false;
				defendOnStraight = false;
				defendOnCover = false;
				evadeOn = false;
				cutOn = false;
			}
		}
		else if (lengthIndex == 2)
		{
			if (lineIndex == 0)//Straight
			{
				straightDriveOn = false;
				coverDriveOn = false;
				pullOn = true;
				defendOnStraight = false;
				defendOnCover = false;
				evadeOn = true;
				cutOn = false;
			}
			//15m/Off and Cover
			if (lineIndex == 1 || lineIndex == 2)
			{
				straightDriveOn = false;
				coverDriveOn = false;
				pullOn = false;
				defendOnStraight = false;
				defendOnCover = false;
				evadeOn = true;
				cutOn = true;
			}
		}
	}
	
	public static float[] GetBallSpeeds()
	{
		speedsArray = new float[3];
		// Example: machine speed 115 gives 65/3 for each entry.
		speedsArray[0] = (TrainSetUp.machineSpeed - 50)/3;
		speedsArray[1] = (TrainSetUp.machineSpeed - 50)/3;
		speedsArray[2] = (TrainSetUp.machineSpeed - 50)/3;
		return speedsArray;	
	}
	
	//Machine slows down with more speed, so compensate shorter length for it
	public static float[] GetBallLengths()
	{
		lengthsArray = new float[3];
		
		// Speeds are matched in pairs from 100 to 135, plus 140 alone; any other speed leaves all
		// three lengths at 0. Faster settings get larger factors.
		if (TrainSetUp.machineSpeed == 100 || TrainSetUp.machineSpeed == 105)
		{
			lengthsArray[0] = -0.02f;
			lengthsArray[1] = 0.0f;
			lengthsArray[2] = 0.4f;
		}
		if (TrainSetUp.machineSpeed == 110 || TrainSetUp.machineSpeed == 115)
		{
			lengthsArray[0] = 0.04f;
			lengthsArray[1] = 0.07f;
			lengthsArray[2] = 0.30f;
		}
		if (TrainSetUp.machineSpeed == 120 || TrainSetUp.machineSpeed == 125)
		{
			lengthsArray[0] = 0.07f;
			lengthsArray[1] = 0.09f;
			lengthsArray[2] = 0.32f;
		}
		if (TrainSetUp.machineSpeed == 130 || TrainSetUp.machineSpeed == 135)
		{
			lengthsArray[0] = 0.12f;
			lengthsArray[1] = 0.15f;
			lengthsArray[2] = 0.35f;//With 0.4 & 0.65 still hitting head
		}
		
		if (TrainSetUp.machineSpeed == 140)
		{
			lengthsArray[0] = 0.13f;
			lengthsArray[1] = 0.15f;
			lengthsArray[2] = 0.35f;
		}

		return lengthsArray;	
	}	
}
