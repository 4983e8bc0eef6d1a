/*
 * Puts the object at a fixed spot on wake. After that, each frame moves its x and z to follow the
 * touch points, with world x kept between -438 and 447 and world z between -226 and 196.
 */
using System;
using UnityEngine;
[System.Serializable]
public class firebuttonpos : MonoBehaviour {
	public firebuttonpos() {
	}
	public virtual void Awake() {
		transform.position = new Vector3(436.7182f, 526.3489f, -221.7048f);
	}
	public virtual void Update() {
		if (Input.touches.Length > 0) {
			// Each touch overwrites the position, so the last touch in the array decides where the
			// object ends up.
			for (int i = 0; i < Input.touches.Length; i++) {
				Touch nTouch = Input.touches[i];
				Vector3 nPos = Camera.main.ScreenToWorldPoint(new Vector3(nTouch.position.x, nTouch.position.y, Camera.main.nearClipPlane));
				// Local y is kept, so only the horizontal plane follows the finger.
				Vector3 localPos = transform.localPosition;
				localPos.x = nPos.x;
				localPos.z = nPos.z;
				transform.localPosition = localPos;
				// The limits are checked on world position after local position is set, which
				// clamps the final world placement.
				if (transform.position.x > 447) {
					Vector3 pos = transform.position;
					pos.x = 447;
					transform.position = pos;
				}
				if (transform.position.x < -438) {
					Vector3 pos = transform.position;
					pos.x = -438;
					transform.position = pos;
				}
				if (transform.position.z > 196) {
					Vector3 pos = transform.position;
					pos.z = 196;
					transform.position = pos;
				}
				if (transform.position.z < -226) {
					Vector3 pos = transform.position;
					pos.z = -226;
					transform.position = pos;
				}
			}
		}
	}
}
