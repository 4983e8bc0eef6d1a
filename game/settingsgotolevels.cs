/*
 * Draws two borderless 88 by 100 buttons on either side of the screen centre, each playing a
 * click. The right one loads the scene named in mainmenu, and the left one loads the scene named
 * in levels.
 */
using UnityEngine;

public class settingsgotolevels : MonoBehaviour
{
	public AudioClip click;

	public Texture2D btnTexture;
	public Texture2D btnTexturelevels;
	
	public string levels;
	public string mainmenu;
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 - 40, 88, 100),btnTexture, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel(mainmenu);
		}
		if(GUI.Button(new Rect(Screen.width / 2 - 138, Screen.height / 2 - 40, 88, 100), btnTexturelevels, GUIStyle.none))
		{
			audio.PlayOneShot(click);			
			Application.LoadLevel(levels);
		}
	}
}
