/*
 * Draws the background stretched to the screen, with the saved playercamp name centred over it.
 * AutoResize scales the GUI matrix, so the rects are laid out in the background's own pixel units.
 */
using UnityEngine;

public class showcamp : MonoBehaviour
{
	public GUIText camp;
	
	public GUIStyle textstyle;
	
	public Texture2D background;
	
	public float screenwidth;
	public float screenheight;
	void OnGUI()
	{
		GUI.depth = 2;
		screenwidth = background.width;
		screenheight = background.height;
		AutoResize(screenwidth,screenheight);
		
		GUI.DrawTexture (new Rect(0,0,screenwidth, screenheight),background);
		string campname = PlayerPrefs.GetString("playercamp");
		var maximumlineLength = 15;
		
		// Names over 15 characters are split once, at the first space at or after index Length/2.
		// For "Camp Blue Sky Lakes" (19 characters), the scan starts at index 9, finds a space,
		// and inserts the newline there. That gives "Camp Blue" and " Sky Lakes", with the space
		// kept at the start of the second line. If there is no space in the second half, the name
		// stays on one line.
		if (campname.Length > maximumlineLength)
		{
			maximumlineLength = Mathf.Min( campname.Length/2);
			
			int running = 0;
			
			string currentChar = campname.Substring(maximumlineLength,1);
			for(;currentChar != " ";running++,currentChar = maximumlineLength+running < campname.Length ? campname.Substring(maximumlineLength+running,1) : string.Empty)
			{
				if (maximumlineLength+running >= campname.Length)
					break;
			}
			
			if( currentChar == " ")
				campname = campname.Insert(maximumlineLength+running,"\n");
			
		}
		
		GUI.Label (new Rect(screenwidth/2-screenwidth/4,screenheight/8+screenheight/20,screenwidth/2,screenheight/5), campname,textstyle);
	}
	
	public void AutoResize(object screenWidth, object screenHeight)
		{

		float newScreenWidth = Screen.width;
		float baseScreenWidth = System.Convert.ToSingle(screenWidth);
		float newScreenHeight = Screen.height; 
		float baseScreenHeight = System.Convert.ToSingle(screenHeight);
	Vector2 ratio = new Vector2(newScreenWidth/baseScreenWidth, newScreenHeight/baseScreenHeight);

 
 
 	//Turns the objects into a matrix based on ratio.
 
 	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
 
   	new Vector3(ratio.x, ratio.y, 1)); 
	}
}
