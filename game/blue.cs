/*
 * Lets the player pick the blue shirt: at start, and on each new first touch inside this object's
 * GUI texture, shirt4 shows on and the other four off.
 */
using System;
using UnityEngine;

[Serializable]
public class blue : MonoBehaviour
{
	public GUITexture shirt1;
	public GUITexture shirt2;
	public GUITexture shirt3;
	public GUITexture shirt4;
	public GUITexture shirt5;
	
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
	
	public AudioClip click;
	
	public void Start(){
		// The choice is stored in PlayerPrefs under playersprite, so this restores it on later
		// loads.
		if(PlayerPrefs.GetString("playersprite")=="blue"){
			shirt1.texture = shirt1off;
			shirt2.texture = shirt2off;
			shirt3.texture = shirt3off;
			shirt4.texture = shirt4on;
			shirt5.texture = shirt5off;
		}
		
	}
	
	public void Update()
	{
		if(Input.touchCount > 0){
				
			// Only the first touch is tested, and only in the frame it begins, so a held finger
			// selects once.
			if(Input.GetTouch(0).phase == TouchPhase.Began){
		
				if(guiTexture.HitTest(Input.GetTouch(0).position)){
					audio.PlayOneShot(click);
					PlayerPrefs.SetString("playersprite","blue");
					
					shirt1.texture = shirt1off;
					shirt2.texture = shirt2off;
					shirt3.texture = shirt3off;
					shirt4.texture = shirt4on;
					shirt5.texture = shirt5off;
					
				}
			}
		
		}
		
		
	}
}
