/*
 * Draws an image-only button near the bottom-right corner. When it is pressed, it plays a click
 * and loads a scene chosen by current_level on the "globalvars" object.
 */
using System;
using UnityEngine;
[System.Serializable]
public class LevelEndButton : MonoBehaviour {
	public AudioClip click;
	public Texture2D btnTexture;
	public LevelEndButton() {
	}
	public virtual void OnGUI() {
		// The 115×65 rectangle sits 50 px from the right edge and 30 px from the bottom edge, so
		// it stays there on any resolution.
		if (GUI.Button(new Rect(Screen.width - 165, Screen.height - 95, 115, 65), btnTexture, GUIStyle.none)) {
			audio.PlayOneShot(click);
			GameObject GV = GameObject.Find("globalvars");
			int level = ((globalvars)GV.GetComponent(typeof(globalvars))).current_level;
			// Levels 1, 2, 5, 7, 9 and 13 go to "gotoregister". Levels 4, 8 and 12 go to
			// endstage1–3, and any other level goes to "level select".
			switch (level) {
				case 1:
				case 2:
				case 5:
				case 7:
				case 9:
				case 13:
					Application.LoadLevel("gotoregister");
					return;
				case 4:
				case 8:
				case 12:
					if (level == 4) {
						Application.LoadLevel("endstage1");
					}
					if (level == 8) {
						Application.LoadLevel("endstage2");
					}
					if (level == 12) {
						Application.LoadLevel("endstage3");
					}
					return;
				default:
					Application.LoadLevel("level select");
					break;
			}
		}
	}
}
