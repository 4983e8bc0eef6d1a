/*
 * Draws a borderless back button near the bottom-left corner that plays a click and loads the tut3
 * scene.
 */
using UnityEngine;

public class TutorialFourBack : MonoBehaviour
{
	public AudioClip click;

	public Texture2D btnTexture;
	
	void OnGUI()
	{
		
	if(GUI.Button(new Rect(50, Screen.height-95,115, 65),btnTexture, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel("tut3");
		}
	}
}
