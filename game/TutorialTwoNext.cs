/*
 * Draws a next button at the bottom right that plays a click and moves to levelforward, with a
 * detour when that target is level1.
 */
using UnityEngine;

public class TutorialTwoNext : MonoBehaviour
{

	public AudioClip click;

	public Texture2D btnTexture;
	
	public string levelforward;
	
		void OnGUI()
	{
	if(GUI.Button(new Rect(Screen.width - 165, Screen.height-95,115, 65),btnTexture, GUIStyle.none))
		{
		audio.PlayOneShot(click);			
		// For level1, a set helpmain flag on globalvars redirects to main menu and a set helplevel
		// flag redirects to level select. The flag is cleared first so the next pass goes to
		// level1, and helpmain wins if both are set.
		if (levelforward == "level1")
		{
			GameObject Globals = GameObject.Find("globalvars");
			if (Globals.GetComponent<globalvars>().helpmain)
			{
			Globals.GetComponent<globalvars>().helpmain = false;
			Application.LoadLevel("main menu");
			}
			else if (Globals.GetComponent<globalvars>().helplevel)
			{
			Globals.GetComponent<globalvars>().helplevel = false;
			Application.LoadLevel("level select");
			}
			else
			Application.LoadLevel(levelforward);
		}
		else
		{
			Application.LoadLevel(levelforward);
		}
		
		}
	}
}
