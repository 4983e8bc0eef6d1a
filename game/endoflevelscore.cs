/*
 * Scores a finished level from globalvars and the saved lives, fills the text meshes, stores high
 * score, stars and unlocked level in PlayerPrefs, then starts submitscores and loads the next
 * scene after ten seconds, without waiting for the upload to finish.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;
using System.Collections.Generic;

[System.Serializable]
public class endoflevelscore : MonoBehaviour {
	public TextMesh prevscore;
	public TextMesh bonusscore;
	public TextMesh timebonusscore;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public Texture staron;
	public Texture losescreentexture;
	public GameObject screen;
	public AudioClip endlevelmusicwin;	
	public AudioClip endlevelmusiclose;
	public int currentlevelplaying;
	private string firstrun = "http://scores.example/scoreboard/firstrun.php";
	private string submitscore = "http://scores.example/scoreboard/score.php";

	public IEnumerator/*<WaitForSeconds>*/ Start(){
		GameObject Globals = GameObject.Find("globalvars");
		currentlevelplaying = ((globalvars)Globals.GetComponent(typeof(globalvars))).current_level;
		int score = ((globalvars)Globals.GetComponent(typeof(globalvars))).currentscore;
		float timer = ((globalvars)Globals.GetComponent(typeof(globalvars))).timer;
		
		int lives = PlayerPrefs.GetInt("SavedLevel");
		int stars = PlayerPrefs.GetInt("level" + currentlevelplaying + "star");
		int level = currentlevelplaying;
		
		// Each remaining life adds 10, so 2 lives add 20.
		if(lives > 0){
			score = (score + (lives * 10));
			bonusscore.text = ("Lives Bonus = " + lives + " X 10");
		}
		else{
			bonusscore.text = "Lives Bonus = 0";	
		}
		
		// The time bonus needs lives left; a timer of 37.2 rounds to 37 and adds 74.
		if(timer > 0 && lives > 0){
			score = (int)(score + (Mathf.Round(timer) * 2));
			timebonusscore.text = ("Time Bonus = " + Mathf.Round(timer) + " X 2");
		}
		else{
			timebonusscore.text="Time Bonus = 0";	
		}

		prevscore.text = ("Score: " + score);
		// Only a score above the saved best for this level is stored, and the label then gains a
		// "High " prefix.
		if(score > PlayerPrefs.GetInt("level" + currentlevelplaying + "score")){
			PlayerPrefs.SetInt("level" + currentlevelplaying + "score", score);
			prevscore.text = ("High " + prevscore.text);
		}

		
		if(((globalvars)Globals.GetComponent(typeof(globalvars))).levelbeat == true){
		}
		else{
			// Without a beaten level the screen switches to the lose texture; scoring and stars
			// still run.
			screen.renderer.material.mainTexture = losescreentexture;	
		}
		
		// Star thresholds rise 5 per level, e.g. above 45, 75 and 105 for level 3. Saved stars
		// only go up; the first star also unlocks the next level in max_level.
		if(score > 5*level + 30){
			star1.renderer.material.mainTexture = staron;
			if(stars < 1){
				PlayerPrefs.SetInt("level" + currentlevelplaying + "star",1);
			}
			if(PlayerPrefs.GetInt("max_level") <= currentlevelplaying) {
				PlayerPrefs.SetInt("max_level",currentlevelplaying + 1);
				((globalvars)Globals.GetComponent(typeof(globalvars))).max_level = currentlevelplaying + 1;
			}
		}
		if(score > 5*level + 60){
			star2.renderer.material.mainTexture = staron;
			if(stars < 2){
				PlayerPrefs.SetInt("level" + currentlevelplaying + "star",2);
			}
		}
		if(score > 5*level + 90){
			star3.renderer.material.mainTexture = staron;	
			if(stars < 3){
				PlayerPrefs.SetInt("level" + currentlevelplaying + "star",3);
			}
		}
		// Started without waiting so the upload overlaps the ten-second results display.
		StartCoroutine(submitscores(score,level));
		yield return new WaitForSeconds(10);
		string user_email = PlayerPrefs.GetString("verify_email");
		// These levels go to level select when a verify email is saved and to the register scene
		// otherwise; levels 4, 8 and 12 end a stage.
		if(currentlevelplaying == 1 || currentlevelplaying == 2 || currentlevelplaying == 5 || currentlevelplaying == 7 || currentlevelplaying == 9 || currentlevelplaying == 13){
			if(user_email != string.Empty){
				Application.LoadLevel("level select");		
			}
			else {
				Application.LoadLevel("gotoregister");		
			}
		}
		else if(currentlevelplaying == 4 || currentlevelplaying == 8 || currentlevelplaying == 12){
			if(currentlevelplaying == 4){
				Application.LoadLevel("endstage1");		
			}
			if(currentlevelplaying == 8){
				Application.LoadLevel("endstage2");		
			}
			if(currentlevelplaying == 12){
				Application.LoadLevel("endstage3");		
			}
			
		}
		else{
			Application.LoadLevel("level select");		
		}
	}
	
	/// <summary>
	/// Sends nothing without network. A device with no saved user_id first posts its device
	/// identifier and stores the returned text as user_id when it parses as an integer; a request
	/// error ends the coroutine before any score is sent.
	/// </summary>
	public IEnumerator submitscores(int scores, int level){
		if(Application.internetReachability == NetworkReachability.NotReachable){
			Debug.Log("no internet connection ");
		}
		else{
			int users_id = PlayerPrefs.GetInt("user_id");
			if(users_id == 0){
				WWWForm form = new WWWForm();
				form.AddField("phone_id", SystemInfo.deviceUniqueIdentifier);
				WWW download = new WWW(firstrun,form);
					// Wait until the download is done
				yield return download;
	 
				if(!string.IsNullOrEmpty(download.error))
				{
					Debug.Log("Error downloading: " + download.error + download.text);
					yield break;
				}
	 
				Debug.Log(download.text);
				int parsedId;
				if(int.TryParse(download.text, out parsedId)){
					PlayerPrefs.SetInt("user_id", parsedId);
					users_id = parsedId;
				}
			}
			// Sends the higher of this score and the saved best for the level, so a weaker run
			// never lowers the posted score.
			int best = PlayerPrefs.GetInt(("level" + level + "score"));
			if(scores < best){
				scores = best;
				PlayerPrefs.SetInt(("level" + level + "score"), scores);
			}
			WWWForm form1 = new WWWForm();
			form1.AddField("phone_id", SystemInfo.deviceUniqueIdentifier);
			form1.AddField("score", scores);
			form1.AddField("level", level);
			form1.AddField("camp", PlayerPrefs.GetString("playercamp"));
			WWW download1 = new WWW(submitscore,form1);
				// Wait until the download is done
			yield return download1;
 
			if(!string.IsNullOrEmpty(download1.error))
			{
				Debug.Log("Error downloading: " + download1.error + download1.text);
				yield break;
			}
 
			Debug.Log(download1.text);
		}
	}
}
