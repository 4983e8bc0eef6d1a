/*
 * Runs a press-and-hold shot. Pressing Fire1 swaps in the pressed sprite texture and sets
 * increasing. While it is held, the power bar and pushPower are updated, and on release increasing
 * is cleared and firingtime is set one second ahead. Whenever increasing is false, each frame
 * resets power, angle, secondshot and the bar.
 */
using System;
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof(ThirdPersonController))]
public class force : MonoBehaviour {
	public int pushPower;
	public LayerMask pushLayers;
	public Transform player;
	public GameObject playersprite;
	public float fullWidth;
	public float firingtime;
	public float angle;
	private float thePower;
	public GUITexture powerbar;
	public bool increasing;
	public Transform ball;
	public bool shooting;
	public bool firing;
	public bool secondshot;
	public float barSpeed;
	public float alphabutton;
	public Texture playerbuttonpressed;
	public Texture playerbuttonunpressed;
	public AudioClip ballhit;
	private ThirdPersonController controller;
	public force() {
		pushPower = 4000;
		pushLayers = -1;
		fullWidth = 433;
		barSpeed = 25;
		alphabutton = 0.27f;
	}
	public virtual void Start() {
		// GetString returns "" for a missing key, so the textures assigned in the Inspector stay
		// in use.
		string sprite = PlayerPrefs.GetString("playersprite");
		if (!(String.IsNullOrEmpty(sprite))) {
			playerbuttonunpressed = (Texture)Resources.Load(("player_" + sprite + "_off"));
			playerbuttonpressed = (Texture)Resources.Load(("player_" + sprite));
			playersprite.renderer.material.mainTexture = playerbuttonunpressed;
		}
		Rect inset = powerbar.pixelInset;
		inset.y = 2;
		inset.height = 430;
		powerbar.pixelInset = inset;
		controller = (ThirdPersonController)GetComponent(typeof(ThirdPersonController));
	}
	public virtual void Update() {
		if (Input.GetButtonDown("Fire1") && !shooting) {
			playersprite.renderer.material.mainTexture = playerbuttonpressed;
		}
		if (Input.GetButtonUp("Fire1") && !shooting) {
			playersprite.renderer.material.mainTexture = playerbuttonunpressed;
		}
		// The reset runs before the press check, so on the press frame the fill block below still
		// runs after the reset.
		if (!increasing) {
			pushPower = 8000;
			thePower = 0;
			angle = 0;
			secondshot = false;
			Rect inset = powerbar.pixelInset;
			inset.y = 2;
			inset.height = 430;
			powerbar.pixelInset = inset;
		}
		if (Input.GetButtonDown("Fire1") && !shooting) {
			increasing = true;
		}
		if (increasing && !shooting) {
			thePower = thePower + Time.deltaTime * barSpeed * 2;
			thePower = fullWidth;
			// With fullWidth 433, pushPower is 433 × 50 = 21650, well inside the clamp.
			pushPower = (int)Mathf.Clamp(thePower * 50, 0, 200000);
			// The reset block clears secondshot whenever increasing is false, so angle becomes 50
			// only if secondshot is true during a hold.
			if (secondshot) {
				angle = 50;
			}
			Debug.Log(("thePower thePower :" + thePower));
			Rect inset = powerbar.pixelInset;
			// With thePower 433, the inset becomes y 431 and height 0.
			inset.y = thePower - 2;
			inset.height = 433 - thePower;
			powerbar.pixelInset = inset;
		}
		if (Input.GetButtonUp("Fire1") && !shooting) {
			increasing = false;
			firingtime = Time.time + 1;
		}
	}
}
