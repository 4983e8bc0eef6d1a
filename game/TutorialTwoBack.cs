/*
 * Draws a borderless back button at the bottom left that plays a click and loads the scene named
 * in levelback.
 */
using UnityEngine;

public class TutorialTwoBack : MonoBehaviour
{
	public AudioClip click;

	public Texture2D btnTexture;
	public string levelback;
	
	void OnGUI()
	{
		
	if(GUI.Button(new Rect(50, Screen.height-95,115, 65),btnTexture, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel(levelback);
		}
	}
}
