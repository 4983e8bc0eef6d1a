/*
 * Three touch handlers follow one pattern: each Update scans the current touches, casts a ray from
 * the main camera for every touch that just began, and reacts to the tag of the first collider hit
 * by playing a click sound and loading a scene, or by opening a web page. They share nothing
 * beyond these tags and scene names.
 */
using UnityEngine;

public class touchlevelselect : MonoBehaviour {

	public int level;
	public AudioClip click;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		TapSelect();
		
	}
	
	void TapSelect () {
		foreach (Touch t in Input.touches){
			if (t.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(t.position);
				RaycastHit hit;
				if(Physics.Raycast (ray, out hit)){
					// Each level button carries its own instance, so only the tapped one loads its level.
					if(hit.transform == transform && hit.transform.gameObject.tag == "levelselectbtn"){
						// Level 1 goes to the tutorial scene; any other value builds the scene
						// name, so level 3 loads "level3".
						if(level == 1){
							Application.LoadLevel("tut1");
						}else{
							Application.LoadLevel("level" + level.ToString());	
						}
					}
					// This check does not compare the hit against this object, so every instance
					// of this component in the scene reacts to a back-button hit.
					if(hit.transform.gameObject.tag == "backbtn"){
						audio.PlayOneShot(click);
						Application.LoadLevel("main menu");
					}
				}
			}
		}
	}
}
public class touchmainmenu : MonoBehaviour {

	public AudioClip click;
	public string level;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		TapSelect();
		
	}
	
	void TapSelect () {
		foreach (Touch t in Input.touches){
			if (t.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(t.position);
				RaycastHit hit;
				if(Physics.Raycast (ray, out hit)){
					// Loads whichever scene name is set in the public level field.
					if(hit.transform.gameObject.tag == "levelselectbtn"){
						audio.PlayOneShot(click);
						Application.LoadLevel(level);
					}
					if(hit.transform.gameObject.tag == "settingsbtn"){
						audio.PlayOneShot(click);
						Application.LoadLevel("settings");
					}
					if(hit.transform.gameObject.tag == "leaderbtn"){
						// Opens the page in the device's browser; no click sound is played here.
						Application.OpenURL("http://leaderboard.example/#clean-page-three");
					}
					if(hit.transform.gameObject.tag == "websitebtn"){
						Application.OpenURL("http://website.example/");
					}
				}
			}
		}
	}
}

public class touchmainmenusettings : MonoBehaviour {
	public AudioClip click;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		TapSelect();
		
	}
	
	void TapSelect () {
		foreach (Touch t in Input.touches){
			if (t.phase == TouchPhase.Began){
				Ray ray = Camera.main.ScreenPointToRay(t.position);
				RaycastHit hit;
				if(Physics.Raycast (ray, out hit)){
					if(hit.transform.gameObject.tag == "settingsbtn"){
						audio.PlayOneShot(click);
						Application.LoadLevel("settings");
					}
				}
			}
		}
	}
}
