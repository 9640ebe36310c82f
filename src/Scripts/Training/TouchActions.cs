using UnityEngine;

public class TouchActions : MonoBehaviour 
{
	private int Touchable;
	public Vector2 touchDelta;
	public Vector2 normalisedPos;
	public Animation batter;
	
	// Use this for initialization
	void Start () 
	{
		Touchable = 1; //Can tap screen or not
		// Replaces any inspector value with this object's own Animation component.
		batter = GetComponent<Animation>();
		batter.animation.Play("Idle");
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
