/*
 * Picks each delivery at random and holds the result in static fields that other scripts read.
 * chooseLength draws length, line and speed indexes and turns them into values through
 * GetBallSpeeds and GetBallLengths. Their tables depend on which GameControl bowler flag is set
 * and whether that bowler's aggression counter is above 5. chooseLength then sets the shot flags
 * that say which strokes suit the ball. AddAgression and RemoveAgression move the active bowler's
 * counter, so later deliveries switch tables, and GameControl clears the shot flags before each
 * call to chooseLength.
 */
using UnityEngine;

public class Bowler : MonoBehaviour {
	

		/// <summary>
		/// Set from the chosen entry of lengthsArray; index 2 gives 0.3 in every table.
		/// </summary>
		public static float length;
		public static float line;
		/// <summary>
		/// Shot flags telling which strokes suit the current ball; chooseLength sets all seven for
		/// each length and line combination it can draw.
		/// </summary>
		public static bool pullOn, cutOn, defendOnStraight, defendOnCover, straightDriveOn, coverDriveOn, evadeOn;
		public static float ballSpeed;
		public static int lengthIndex, lineIndexA, lineIndex, speedIndex;
		public static int[] speedsArray;
		public static float[] lengthsArray;
		/// <summary>
		/// One counter per bowler; for A, B and C a value above 5 switches that bowler to its
		/// second speed and length table.
		/// </summary>
		public static int bowlerAggressA, bowlerAggressB, bowlerAggressC, bowlerAggressD;

		/// <summary>
		/// Static values outlive a scene, so these are reset each time the scene starts.
		/// </summary>
		void Start () 
		{
			straightDriveOn = false;
			pullOn = false;
			bowlerAggressA = 0;
			bowlerAggressB = 0;
			bowlerAggressC = 0;
		}
		
		void FixedUpdate () 
		{

		}
		
		public static void chooseLength()
		{
			lengthIndex = Random.Range (0,3);
			lineIndexA = Random.Range (0,11);
			speedIndex = Random.Range (0,3);

			if (lineIndexA >= 0 && lineIndexA <= 4)
				lineIndex = 0;
			else if (lineIndexA > 4 && lineIndexA <= 9)
				lineIndex = 1;
			else if (lineIndexA > 9 && lineIndexA <= 10)
				lineIndex = 2;

			// Speeds are read before lengths because GetBallLengths checks ballSpeed for bowler
			// C's aggressive table.
			speedsArray = GetBallSpeeds();
			ballSpeed = speedsArray[speedIndex];

			// GetBallLengths may rewrite lengthIndex, so length is read afterwards with the
			// adjusted index, and the flags below also use that adjusted index.
			lengthsArray = GetBallLengths();
			length = lengthsArray[lengthIndex];
			float[] lineArray = new float[]{-0.045f,-0.005f,0.03f};
			line = lineArray[lineIndex];

			if (lengthIndex == 0 || lengthIndex == 1)
			{
				if (lineIndex == 0)
				{
					straightDriveOn = true;
					coverDriveOn = false;
					pullOn = false;
					defendOnStraight = true;
					defendOnCover = false;
					evadeOn = false;
					cutOn = false;
				}
				else if (lineIndex == 1)
				{
					straightDriveOn = false;
					coverDriveOn = true;
					pullOn = false;
					defendOnStraight = false;
					defendOnCover = true;
					evadeOn = false;
					cutOn = false;
				}
				else if (lineIndex == 2)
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
				if (lineIndex == 0)
				{
					straightDriveOn = false;
					coverDriveOn = false;
					pullOn = true;
					defendOnStraight = false;
					defendOnCover = false;
					evadeOn = true;
					cutOn = false;
				}
				else if (lineIndex == 1 || lineIndex == 2)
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
	
	/// <summary>
	/// Returns three speeds indexed by speedIndex and also stores them in speedsArray. Only the
	/// first set flag of A, B, C counts, and the calm A and B tables repeat one value, so their
	/// speed is fixed until aggression passes 5.
	/// </summary>
	public static int[] GetBallSpeeds()
	{
		speedsArray = new int[3];

		if (GameControl.bowlerActiveA == true)
		{
			if (bowlerAggressA <= 5)
			{
				speedsArray[0] = 22;
				speedsArray[1] = 22;
				speedsArray[2] = 22;
			}
			else if (bowlerAggressA > 5)
			{
				speedsArray[0] = 22;
				speedsArray[1] = 23;
				speedsArray[2] = 24;
			}

		}
		else if (GameControl.bowlerActiveB == true)
		{
			if (bowlerAggressB <= 5)
			{
				speedsArray[0] = 23;
				speedsArray[1] = 23;
				speedsArray[2] = 23;
			}
			else if (bowlerAggressB > 5)
			{
				speedsArray[0] = 23;
				speedsArray[1] = 24;
				speedsArray[2] = 25;
			}

		}
		else if (GameControl.bowlerActiveC == true)
		{
			if (bowlerAggressC <= 5)
			{
				speedsArray[0] = 23;
				speedsArray[1] = 24;
				speedsArray[2] = 24;
			}
			else if (bowlerAggressC > 5)
			{
				// Index 0 gives 19, one draw in three; GetBallLengths gives this speed its own
				// length table and forces lengthIndex 0.
				speedsArray[0] = 19;
				speedsArray[1] = 24;
				speedsArray[2] = 24;
			}
		}

		return (speedsArray);
	}

	/// <summary>
	/// Returns three lengths and may change lengthIndex to rule a length out: calm A and calm C
	/// turn index 2 into 1, while aggressive B and aggressive C turn index 1 into 2.
	/// </summary>
	public static float[] GetBallLengths()
	{
		lengthsArray = new float[3];

		if (GameControl.bowlerActiveA == true)
		{
			if (bowlerAggressA <= 5)
			{
				lengthsArray[0] = 0.045f;
				lengthsArray[1] = 0.06f;
				lengthsArray[2] = 0.3f;

				if (lengthIndex == 2)
					lengthIndex = 1;
			}
			else if (bowlerAggressA > 5)
			{
				lengthsArray[0] = 0.05f;
				lengthsArray[1] = 0.07f;
				lengthsArray[2] = 0.3f;
			}	
		}
		else if (GameControl.bowlerActiveB == true)
		{
			if (bowlerAggressB <= 5)
			{
				lengthsArray[0] = 0.06f;
				lengthsArray[1] = 0.07f;
				lengthsArray[2] = 0.3f;
			}
			else if (bowlerAggressB > 5)
			{
				lengthsArray[0] = 0.09f;
				lengthsArray[1] = 0.1f;
				lengthsArray[2] = 0.3f;

				if (lengthIndex == 1)
					lengthIndex = 2;
			}
		}
		else if (GameControl.bowlerActiveC == true)
		{
			if (bowlerAggressC <= 5)
			{
				lengthsArray[0] = 0.08f;
				lengthsArray[1] = 0.09f;
				lengthsArray[2] = 0.3f;
				
				if (lengthIndex == 2)
					lengthIndex = 1;
			}
			else if (bowlerAggressC > 5)
			{
				// Example: speedIndex 0 gives ballSpeed 19, so lengthIndex becomes 0 and the
				// second table gives 0.02; ballSpeed 24 with lengthIndex 1 becomes index 2 and
				// length 0.3.
				if (ballSpeed == 19)
				{
					lengthIndex = 0;
				}
				else if (lengthIndex == 1)
				{
					lengthIndex = 2;
				}
				
				lengthsArray[0] = 0.13f;
				lengthsArray[1] = 0.14f;
				lengthsArray[2] = 0.3f;

				if (ballSpeed == 19)
				{
					lengthsArray[0] = 0.02f;
					lengthsArray[1] = 0.03f;
					lengthsArray[2] = 0.3f;
				}
			}
		}

		return (lengthsArray);
	}

	/// <summary>
	/// Adds to the counter of the first active bowler in the order A, B, C, D; if no flag is set,
	/// nothing changes.
	/// </summary>
	public static void AddAgression(int agressLevel)
	{
		if (GameControl.bowlerActiveA == true)
		{
			bowlerAggressA = bowlerAggressA + agressLevel;
		}
		else if (GameControl.bowlerActiveB == true)
		{
			bowlerAggressB = bowlerAggressB + agressLevel;
		}
		else if (GameControl.bowlerActiveC == true)
		{
			bowlerAggressC = bowlerAggressC + agressLevel;
		}
		else if (GameControl.bowlerActiveD == true)
		{
			bowlerAggressD = bowlerAggressD + agressLevel;
		}
	}

	/// <summary>
	/// Same order and lookup as AddAgression, but subtracts.
	/// </summary>
	public static void RemoveAgression(int agressLevel)
	{
		if (GameControl.bowlerActiveA == true)
		{
			bowlerAggressA = bowlerAggressA - agressLevel;
		}
		else if (GameControl.bowlerActiveB == true)
		{
			bowlerAggressB = bowlerAggressB - agressLevel;
		}
		else if (GameControl.bowlerActiveC == true)
		{
			bowlerAggressC = bowlerAggressC - agressLevel;
		}
		else if (GameControl.bowlerActiveD == true)
		{
			bowlerAggressD = bowlerAggressD - agressLevel;
		}
	}

}
