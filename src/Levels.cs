/*
 * Builds a level's scene from its name: each known name adds its scripts, most on a new object of
 * their own named after the script, and then wires the fields that point at tagged objects or at
 * prefabs. Order matters because the engine starts and updates scripts in the order they were
 * added.
 */
using UnityEngine;

// What each level holds, in place of the engine scenes (which are not written): its objects and scripts,
// added in this order, and the inspector fields that no script looks up. The engine calls Load for the
// first level and for every Application.LoadLevel after it.
public class Levels
{
	public static void Load (string level)
	{
		if (level == "Loading") Add<Loading>();
		if (level == "MenuMain") Add<MenuMenu>();
		if (level == "Difficulty") Add<DifficultySetup>();
		if (level == "TutorialA") Add<TutorialA>();
		if (level == "Out") Add<Out>();
		
		if (level == "MenuPlayer")
		{
			MenuPlayerSelect menuPlayerSelect = Add<MenuPlayerSelect>();
			menuPlayerSelect.test = GameObject.FindWithTag("Test").guiTexture;
			menuPlayerSelect.testA = GameObject.FindWithTag("TestA").guiTexture;
		}
		
		if (level == "MenuMissions")
		{
			MenuMissions menuMissions = Add<MenuMissions>();
			menuMissions.facebookButton = GameObject.FindWithTag("FacebookButton").guiTexture;
		}
		
		if (level == "Main")
		{
			// FingerGestures comes first so it turns this step's touch into a gesture before the
			// later scripts update.
			Add<FingerGestures>();
			GameControl gameControl = Add<GameControl>();
			gameControl.batter = GameObject.FindWithTag("Batter").animation;
			// Prefab objects stay out of the scene, so the scripts put on the ball here never
			// start or update; only copies made by Instantiate run.
			gameControl.ball = Engine.Prefab("Ball");
			gameControl.ball.AddComponent<Rigidbody>();
			gameControl.ball.AddComponent<Ball>();
			gameControl.ball.AddComponent<Timing>();
			gameControl.ball.AddComponent<ShotResult>();
			Add<Bowler>();
			Add<Sounds>();
			BasicTap basicTap = Add<BasicTap>();
			basicTap.batter = GameObject.FindWithTag("Batter").animation;
			Add<ShotResult>();
			Add<Mistakes>();
			Add<Missions>();
			Initialise initialise = Add<Initialise>();
			initialise.sightScreen = GameObject.FindWithTag("SightScreen");
			// With length 4 the Bowl clip stops itself after 200 steps once played; a length of 0
			// would leave it playing until stopped.
			GameObject.FindWithTag("Bowler").animation["Bowl"].length = 4f;
		}
		
		if (level == "Training")
		{
			Add<FingerGestures>();
			TrainGameControl trainGameControl = Add<TrainGameControl>();
			trainGameControl.batter = GameObject.FindWithTag("Batter").animation;
			trainGameControl.ball = Engine.Prefab("Ball");
			trainGameControl.ball.AddComponent<Rigidbody>();
			trainGameControl.ball.AddComponent<TrainBall>();
			trainGameControl.ball.AddComponent<TrainTiming>();
			trainGameControl.stumps = Engine.Prefab("Stumps");
			Add<TrainBowlingMachine>();
			Add<TrainSetUp>();
			TrainBasicTap trainBasicTap = Add<TrainBasicTap>();
			trainBasicTap.batter = GameObject.FindWithTag("Batter").animation;
			Add<TrainShotResult>();
			Add<TrainSounds>();
			Add<TrainMarker>();
			GameObject.FindWithTag("Batter").AddComponent<TouchActions>();
		}
	}
	
	static T Add<T> () where T : MonoBehaviour, new()
	{
		// The new object has no tag, so Show labels it by the script name.
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}
}
