/*
 * Swings the object back and forth about its own y axis in bursts of half a second separated by
 * 2.5-second rests, the first starting five seconds after Start.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class Spinner : MonoBehaviour {
	public int speed= 10;
	public int started;
	public float firingtime;
	
	public IEnumerator/*<WaitForSeconds>*/ Start () {
		// Holds Update idle until the coroutine sets the first burst time.
		firingtime = float.MaxValue;
		yield return new WaitForSeconds(2);
		firingtime = (Time.time + 3);
	}
	
	public void  Update () {
		if(Time.time > firingtime && started < 1) {
			firingtime = (Time.time + .5f);
			started = 1;
		}
		if(Time.time > firingtime && started > 0) {
			started = 0;
			firingtime = (Time.time + 2.5f);
		}
		if(started > 0) {
		move();
		}
	}
	
	public void  move () {
		Vector3 rotateDirection = transform.TransformDirection(-Vector3.up);
		rotateDirection.x = 0;
		rotateDirection.z = 0;
		rotateDirection.Normalize();
		// The rate oscillates between -100 and 100 degrees per second.
		float swing = Mathf.Sin((Time.time * 5)) * 100;
		transform.Rotate(rotateDirection * Time.deltaTime * swing);
	}
}
