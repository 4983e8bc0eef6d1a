/*
 * Draws a borderless next button 165 pixels from the right edge near the bottom that plays a click
 * and loads tut4.
 */
using UnityEngine;

public class TutorialThreeNext : MonoBehaviour
{
	public AudioClip click;

	public Texture2D btnTexture;
	
		void OnGUI()
	{
		
	if(GUI.Button(new Rect(Screen.width - 165, Screen.height-95,115, 65),btnTexture, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel("tut4");
		}
	}
}
