using UnityEngine;

/// <summary>
/// Shows the saved shirt choice by setting each of the five shirt textures to its on or off image.
/// </summary>
public class playercolor : MonoBehaviour {
	
	//selects the shirt 
	public GUITexture shirt1;//purple shirt
	public GUITexture shirt2;//yellow shirt
	public GUITexture shirt3;//red shirt
	public GUITexture shirt4;//blue shirt
	public GUITexture shirt5;//green shirt
	
	//sets the textures for the shirt off and on state for when one shirt is clicked on it activates and the others turn off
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
	
	public void Start () {
		
		// Matches are exact and case-sensitive; an empty or unknown value hits no branch, so every
		// shirt keeps its texture from the scene.
		string SpriteColour = PlayerPrefs.GetString("playersprite");
		Debug.Log("sprite = "+SpriteColour);//shows the console what the play sprite is 		
		
		//activates the shirt that was selected after you return from the game 
		//sets the shirts to off except the one in which it is to be on 
		if(SpriteColour == "purple"){//sets shirt to purple state on
			shirt1.texture = shirt1on;
			shirt2.texture = shirt2off;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4off;
			shirt5.texture = shirt5off;//makes all the other shirts sit in the off state
		}
		
		if(SpriteColour == "yellow"){//sets shirt to yellow state on
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2on;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4off;
			shirt5.texture = shirt5off;//makes all the other shirts sit in the off state
		}
		
		if(SpriteColour == "red"){//sets shirt to red state on
			Debug.Log("sprite is = to red");
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2off;
			shirt3.texture = shirt3on;
			shirt4.texture = shirt4off;
			shirt5.texture = shirt5off;//makes all the other shirts sit in the off state
		}
		
		if(SpriteColour == "blue"){//sets shirt to blue state on
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2off;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4on;
			shirt5.texture = shirt5off;//makes all the other shirts sit in the off state
		}
		
		if(SpriteColour == "green"){//sets shirt to green state on
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2off;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4off;
			shirt5.texture = shirt5on;//makes all the other shirts sit in the off state
		}
		
	}
}
