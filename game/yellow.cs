using System;
using UnityEngine;

[Serializable]
public class yellow : MonoBehaviour {
	public GUITexture shirt1;
	public GUITexture shirt2;
	public GUITexture shirt3;
	public GUITexture shirt4;
	public GUITexture shirt5;
	public Texture shirt1on;
	public Texture shirt1off;
	public Texture shirt2on;
	public Texture shirt2off;
	public Texture shirt3on;
	public Texture shirt3off;
	public Texture shirt4on;
	public Texture shirt4off;
	public Texture shirt5on;
	public Texture shirt5off;
	public AudioClip click;

	/// <summary>
	/// Restores that lit state at load when "yellow" was saved; otherwise the textures stay as
	/// assigned.
	/// </summary>
	public void Start() {
		if(PlayerPrefs.GetString("playersprite") == "yellow") {
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2on;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4off;
			shirt5.texture = shirt5off;
		}
	}

	public void Update() {
		if(Input.touchCount > 0) {
			// Only the first touch's Began phase counts, so a held finger fires once.
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				if (guiTexture.HitTest(Input.GetTouch(0).position)) {
					audio.PlayOneShot(click);
					// Start reads this key back on the next load.
					PlayerPrefs.SetString("playersprite", "yellow");
					shirt1.texture = shirt1off;
					shirt2.texture = shirt2on;
					shirt3.texture = shirt3off;
					shirt4.texture = shirt4off;
					shirt5.texture = shirt5off;
				}
			}
		}
	}
}
