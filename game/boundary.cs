/*
 * When a ball hits this object, reloads the current level, and while the player is shooting also
 * takes a life, which PlayerPrefs keeps across the reload for Awake to restore.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class boundary : MonoBehaviour {
	public int lives= 3;
	public GUIText guilives;
	public int currentlevelplaying;
	
	public void Awake(){
		GameObject Globals = GameObject.Find("globalvars");
		currentlevelplaying = ((globalvars)Globals.GetComponent(typeof(globalvars))).current_level;
		
		if(PlayerPrefs.HasKey("SavedLevel")){
			lives = PlayerPrefs.GetInt("SavedLevel");	
			guilives.text = ("Lives : " + lives);
		}
	}
	
	public void OnCollisionEnter(Collision hit) {
		if(hit.gameObject.tag == "ball") {
			GameObject player = GameObject.FindWithTag ("Player");
			if(((force)player.GetComponent(typeof(force))).shooting) {
				// With no lives left the count resets to 3 for the next run and play returns to
				// level select.
				if(lives > 0){
					lives -= 1;	
					guilives.text = ("Lives : " + lives);
					PlayerPrefs.SetInt("SavedLevel",lives);
					Application.LoadLevel("level" + currentlevelplaying);	
				}else{
					PlayerPrefs.SetInt("SavedLevel",3);
					Application.LoadLevel("level select");	
				}
			}
			else{
				PlayerPrefs.SetInt("SavedLevel",lives);
				Application.LoadLevel("level" + currentlevelplaying);
			}
		}	
	}
}
