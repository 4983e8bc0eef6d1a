/*
 * Grows this object's scale with the ball's height above a floor of 20, and clamps the ball to
 * that floor each frame.
 */
using UnityEngine;

public class ballscale : MonoBehaviour {
	private float startingDistance;
	private Vector3 startingScale;
	public Transform floor;
	public Transform ball;
	public Transform startball;

	void Start () {
		startingScale = transform.localScale;
	}
	
    void Update () {
        startball.position = new Vector3 (ball.position.x, 20, ball.position.z);
        if (ball.position.y < 20)
        {
            ball.position = new Vector3(ball.position.x, 20, ball.position.z);
        }
		float dist = Vector3.Distance(ball.position, startball.position);

		// For example, a ball at y 62 gives dist 42, which doubles the scale.
		transform.localScale = startingScale * (1 + (dist/42));
	}
}
