using UnityEngine;

/// <summary>
/// Draws a pause/play button with OnGUI and, while paused, a full-screen menu; pausing freezes
/// Time.timeScale and all audio together.
/// </summary>
public class pause : MonoBehaviour {
	
	public Texture2D btnTexture;//for the play button
	public Texture2D btnTexturepaused;//for the pause button
	public Texture2D btnTexturemainmenu;//for the return to main menu button
	public Texture2D background;//the item that goes behind the pause menu
	
	/// <summary>
	/// Holds the last GUI.Button result as a bool, or null before the first OnGUI call, hence the
	/// type check before it is read.
	/// </summary>
	public object btn;//button
	
	public int theWidth = 56;//how wide the clickable part of the pause/play button is
	public int theHeight = 64;//how tall the clickable part of the pause/play button is
	
	public string PauseLabel = "Pause";
	
	//--The position of the paused menu in here--
	//the position of the pause/play button
	public object ButtonXPosition;
	public object ButtonYPosition;
	//--The position of the paused menu in here--
	
	//everything below is a part of the UI sound script as this does not transfer over to the next level when changed to it
	
	public AudioClip click;//sets the audio to the audio clip for the touch input and instructs the script to use the audio clip music
	
	public void Start (){ //The Start function gets the player prefs on whether to mute sound and checks to see and corresponds the audio to the on or off state
		Debug.Log("sound");
		string SoundOn = PlayerPrefs.GetString("playersound");
		// A missing or empty setting counts as sound on; any value other than "on" or "off" leaves
		// the listener as it already was.
		if(string.IsNullOrEmpty(SoundOn) || SoundOn == "on"){
			AudioListener.volume = 1;
			AudioListener.pause = false;
			
		}  
		 
		if (SoundOn == "off"){
			AudioListener.volume = 0f;
			AudioListener.pause = true;
			
		} 
		
		Debug.Log("sound");
		
	}
	
	public void OnGUI (){
		//The OnGUI function is called continuously while the game is running it shows everything on the user interface
		if(!btnTexture)//checks to see if the pause button is not dispayed and says error
			Debug.LogError("Please assign a texture on the inspector");
	
		else{
			ButtonXPosition = Screen.width - (theWidth/2);//puts the pause/play button in the top right corner
			ButtonYPosition = 0;//puts the pause/play button in the top right corner
			
			
			//sets the pause/play button and what happens when it is clicked the state the pause menu including the top two buttons which is return to main menu and the play button which is also present in the corner	
			if(PauseLabel == "Pause"){
				btn = GUI.Button(new Rect(System.Convert.ToSingle(ButtonXPosition),System.Convert.ToSingle(ButtonYPosition),theWidth,theHeight), btnTexture, GUIStyle.none); 
			}else{
				GUI.Box(new Rect(-5,-5,Screen.width+15,Screen.height+10), string.Empty);
                GUI.Box(new Rect(Screen.width/2 - 404, Screen.height/2 - 195, 808, 390), background, GUIStyle.none);
				// In the paused layout this button also feeds btn, so clicking it resumes play.
				btn = GUI.Button(new Rect(Screen.width/2+20,Screen.height/2-166+100,154,166), btnTexturepaused, GUIStyle.none); 
              if (GUI.Button(new Rect(Screen.width/2-160-20,Screen.height/2-166+100,160,166), btnTexturemainmenu, GUIStyle.none)){
				    // Time scale and listener pause are global and outlast a level load, so both
				    // are reset before leaving, or the menu would start frozen and silent.
				    AudioListener.pause = false;
					Time.timeScale = 1f;
					audio.PlayOneShot(click);//do the click sound
					Application.LoadLevel(2);
					}
			}
			
			//sets the what happens when the pause/play button is clicked and what happens when it is clicked again
			if(btn is bool && (bool)btn){	
				audio.PlayOneShot(click);//do the click sound
				
				Debug.Log("Clicked the button with text");
				// Pause state is read from the time scale, not from the label.
				if (Time.timeScale > 0){
					AudioListener.pause = true;
					Time.timeScale = 0;//puts the time scale to zero so the game is frozen
					PauseLabel = "Play";
					Debug.Log("timescale="+Time.timeScale);
				}
				else{
					AudioListener.pause = false;
					Time.timeScale = 1f;//sets the time scale to one which will un-freeze the game
					PauseLabel = "Pause";
					Debug.Log("timescale="+Time.timeScale);
				}
				
			}	
		}
	}	
}
