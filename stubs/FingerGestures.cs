// Stand-in for the FingerGestures touch-gesture plug-in: a component, as the plug-in is in a scene, that
// turns the engine's touches into the two gestures the scripts listen for. A touch that ends near where
// it began is a tap; one that ends far from it is a swipe in the way it went most.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
	public enum SwipeDirection { Right, Left, Up, Down }

	public delegate void TapEventHandler (Vector2 fingerPos, int tapCount);
	public delegate void SwipeEventHandler (int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);

	public static event TapEventHandler OnTap;
	public static event SwipeEventHandler OnFingerSwipe;

	Vector2 startPos;
	float startTime;

	void Update ()
	{
		if (Input.touchCount == 0) return;
		Touch touch = Input.touches[0];
		if (touch.phase == TouchPhase.Began)
		{
			startPos = touch.position;
			startTime = Time.time;
		}
		if (touch.phase != TouchPhase.Ended) return;
		float dx = touch.position.x - startPos.x;
		float dy = touch.position.y - startPos.y;
		float distance = Mathf.Abs(dx) > Mathf.Abs(dy) ? Mathf.Abs(dx) : Mathf.Abs(dy);
		if (distance < 20)
		{
			if (OnTap != null) OnTap(touch.position, 1);
			return;
		}
		SwipeDirection direction = SwipeDirection.Right;
		if (Mathf.Abs(dx) > Mathf.Abs(dy) && dx < 0) direction = SwipeDirection.Left;
		if (Mathf.Abs(dy) >= Mathf.Abs(dx)) direction = dy > 0 ? SwipeDirection.Up : SwipeDirection.Down;
		float duration = Time.time - startTime;
		if (OnFingerSwipe != null) OnFingerSwipe(0, startPos, direction, distance / (duration > 0 ? duration : 0.02f));
	}
}
