/*
 * Swings an enemy back and forth about the world vertical axis in short timed bursts. Start holds
 * off the first burst, and then Update switches the started flag between a 0.5 s swing window and
 * a pause. The pause is 2.8 s, or 2.5 s for enemy2 and 3 s for enemy3. Each frame of a window
 * calls move, which applies a sine-shaped turn rate.
 */
using System;
using UnityEngine;
[System.Serializable]
public class EnemySpinRotator : MonoBehaviour {
	public int speed;
	public int started;
	public float firingtime;
	public EnemySpinRotator() {
		speed = 10;
	}
	public virtual System.Collections.IEnumerator Start() {
		// Tags stagger enemies: enemy2 waits 2 s, enemy3 waits 5 s, others none, before the first
		// 3 s delay; no swing starts while they wait.
		firingtime = float.MaxValue;
		if (gameObject.tag == "enemy2") {
			yield return new WaitForSeconds(2);
		}
		if (gameObject.tag == "enemy3") {
			yield return new WaitForSeconds(5);
		}
		firingtime = Time.time + 3;
	}
	public virtual void Update() {
		// The window is pushed 0.5 s ahead here, so the check below cannot end it in the same
		// frame.
		if (Time.time > firingtime && started < 1) {
			firingtime = Time.time + 0.5f;
			started = 1;
		}
		if (Time.time > firingtime && started > 0) {
			started = 0;
			firingtime = Time.time + 2.8f;
			if (gameObject.tag == "enemy2") {
				firingtime = Time.time + 2.5f;
			}
			if (gameObject.tag == "enemy3") {
				firingtime = Time.time + 3;
			}
		}
		if (started > 0) {
			move();
		}
	}
	public virtual void move() {
		// Only the world-Y part of the object's local down is kept. An upright object gets
		// (0,-1,0), and one lying sideways gets a zero vector and does not turn.
		Vector3 rotateDirection = transform.TransformDirection(-Vector3.up);
		rotateDirection.x = 0;
		rotateDirection.z = 0;
		rotateDirection.Normalize();
		// The turn rate swings between ±100° per second with a period of about 1.26 s, so a 0.5 s
		// window covers less than half a cycle.
		float swing = Mathf.Sin(Time.time * 5) * 100;
		transform.Rotate(rotateDirection * Time.deltaTime * swing);
	}
}
