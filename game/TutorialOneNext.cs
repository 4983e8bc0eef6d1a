/*
 * Draws a borderless next button at the bottom right that plays a click and loads the scene named
 * in the level field.
 */
using UnityEngine;

public class TutorialOneNext : MonoBehaviour
{
	public AudioClip click;

	public Texture2D btnTexture;
	
	public string level;
	
	void OnGUI()
	{
		
		if(GUI.Button(new Rect(Screen.width - 165, Screen.height-95,115, 65),btnTexture, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel(level);
		}
	}
	
}
