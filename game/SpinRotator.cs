using System;
using UnityEngine;
[System.Serializable]
public class SpinRotator : MonoBehaviour {
	public int speed;
	public int started;
	public float firingtime;
	public SpinRotator() {
		speed = 10;
	}
	/// <summary>
	/// Start runs as a coroutine: firingtime is out of reach for the first 5 seconds, and the first
	/// swing begins about 8 seconds in.
	/// </summary>
	public virtual System.Collections.IEnumerator Start() {
		firingtime = float.MaxValue;
		yield return new WaitForSeconds(5);
		firingtime = Time.time + 3;
	}
	public virtual void Update() {
		// Cycle: 0.5 s of swinging, then 3 s of rest; the two checks must stay in this order so a
		// cycle never starts and stops in one frame.
		if (Time.time > firingtime && started < 1) {
			firingtime = Time.time + 0.5f;
			started = 1;
		}
		if (Time.time > firingtime && started > 0) {
			started = 0;
			firingtime = Time.time + 3;
		}
		if (started > 0) {
			move();
		}
	}
	public virtual void move() {
		Vector3 rotateDirection = transform.TransformDirection(-Vector3.up);
		rotateDirection.x = 0;
		rotateDirection.z = 0;
		rotateDirection.Normalize();
		// Speed swings between -100 and 100 at 5 rad/s, so the object rocks back and forth instead
		// of spinning one way.
		float swing = Mathf.Sin(Time.time * 5) * 100;
		transform.Rotate(rotateDirection * Time.deltaTime * swing);
	}
}
