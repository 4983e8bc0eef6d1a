/*
 * Runs one level of a ball game. Start reads saved values from the globalvars object (high score,
 * level, lives, timer), places the GUI text, optionally shows a steady/go countdown, then loops
 * the game music and launches the av body with one large force. OnCollisionEnter dispatches on the
 * tag of whatever was hit. Depending on the tag, it resets and relaunches the ball, arms the power
 * glove, or ends the game. powerglovetime links the wall and player branches, and gameendfunc
 * hands off to gotoendscreen, which loads the endoflevel scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ball : MonoBehaviour
{
	public Transform powerup1;
	public object powerup1pos;
	
	public AudioClip startaudio;
	public AudioClip loselife;
	public AudioClip oponenthit;
	
	public Transform av;
	public GUITexture countdown;
	public Texture steady;
	public Texture go;
		
	public GUIText shootgui;
	public GUIText guilives;
	public GUITexture life1;
	public GUITexture life2;
	public GUITexture life3;
	public GUITexture powerbar;
	public Texture lifeoff;
	public GUIText score;
	public GUIText prevscore;
	public GUIText timer;
	public GUITexture timerbar;
		
	public bool enemyshooting = false;
	public bool gameover = false;
	public int currentlevelplaying;
		
	public bool wallshot = false;//decides if a hit player then hit wall is a dead hit
	

	public AudioClip ballhitwall;
	public AudioClip ballhitplayer;
	public AudioClip gamestart;
	public AudioClip gameend;
	public AudioClip misshitplayer;
	public AudioClip powerglovestart;
	public AudioClip powergloveclock;
	public AudioClip gamesound;

	public int endtime = 0;
	
	public float powerglovetime = 0;
	public float powergloveendtime = 0;
	public bool powergloveearned = false;
	
	public GUITexture powerupgui;
	public Texture poweruptexture1;
	public Texture poweruptexture2;
	public Texture poweruptexture3;
	
	public int minVelocity = 100;
	
	public bool startconstvel = false;
	
	private int ballstartspeed = 500;
	private int slowhitspeed = 25;
	private int fasthitspeed = 350;
	private int enemybouncespeed = 2500;
	private float powergloveoffset;
	
	public IEnumerator Start ()
	{
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		powergloveoffset = powerglovetime;
		
		GameObject Globals = GameObject.Find("globalvars");
			
		// The high score line is shown only when a positive level1score is stored; otherwise
		// prevscore keeps its inspector text.
		if(Globals.GetComponent<globalvars>().level1score > 0)
					prevscore.text = "High Score: " + Globals.GetComponent<globalvars>().level1score; 
		
		currentlevelplaying = Globals.GetComponent<globalvars>().current_level;
		
		
		score.pixelOffset = new Vector2 (Screen.width/2-100,Screen.height/2-44);//sets text position
		prevscore.pixelOffset = new Vector2 (Screen.width/2-176,Screen.height/2-60);//sets text position
		
		guilives.pixelOffset = new Vector2 (-Screen.width/2+100,Screen.height/2-30);//sets text position
		
		// Each icon dims once lives drop below its number; with 1 life, life3 and life2 turn off
		// and life1 stays lit.
		if(Globals.GetComponent<globalvars>().playerlives <= 2)
			life3.texture = lifeoff;
		if(Globals.GetComponent<globalvars>().playerlives <= 1)
			life2.texture = lifeoff;
		if(Globals.GetComponent<globalvars>().playerlives <= 0)
			life1.texture = lifeoff;
	

		
		// The steady/go countdown takes three seconds and runs only when the stored timer exceeds
		// 120; either way the countdown texture is destroyed and one more second passes before
		// play.
		if(Globals.GetComponent<globalvars>().timer > 120){//show countdown
			audio.PlayOneShot(startaudio);
			yield return new WaitForSeconds(1);
			countdown.texture = steady;
			yield return new WaitForSeconds(1);
			countdown.texture = go;
			yield return new WaitForSeconds(1);
		}
				
		Destroy(countdown);
		yield return new WaitForSeconds(1);
		startconstvel = true;
		
		
		audio.loop = true;
		audio.clip = gamesound;
		audio.Play();
		
		
		// The force is 500 × 1000 = 500000 along the body's own forward axis, applied once.
		av.rigidbody.AddRelativeForce(Vector3.forward*ballstartspeed*1000);//shoots the ball
		
	}



	
	
	
	/// <summary>
	/// Each collision runs as its own coroutine, so waits let later hits interleave. The power-glove
	/// wall counts only once powergloveearned is true; the other tags are always handled.
	/// </summary>
	public IEnumerator OnCollisionEnter (Collision hit) {
		

		
		 //how to check if ball collided with wall
		if(powergloveearned == true && hit.gameObject.tag == "blockshot5"){//if powerglove activated hit a wall
			yield return new WaitForSeconds(0.2f);

			// Start keeps the inspector's powerglovetime as the offset. A wall hit at 10.0 s reaches
			// here at 10.2; with an offset of 3 the target becomes 13.2, on every hit.
			powerglovetime = Time.timeSinceLevelLoad + powergloveoffset;
			audio.PlayOneShot(powerglovestart);
			yield return new WaitForSeconds(1);
			audio.loop = true;
			audio.clip = powergloveclock;
			audio.Play();
		}	
		
		
		else if (hit.gameObject.tag == "blockshot1"){//if player hits wall
			// When wallshot is set, this wall ends the game instead of relaunching the ball.
			if(wallshot == true){
				gameendfunc();
			}
			
			else {
				yield return new WaitForSeconds(0.5f);
				int forcenumX;
				int forcenumY;
				// The ball restarts at av's position flattened to z = 0, with its rotation cleared
				// and the avatar object's velocity zeroed, so the new force starts from rest.
				Vector3 shootPoint = av.transform.position;
		      	shootPoint.z = 0;
		      	transform.position = shootPoint; 
				transform.rotation = Quaternion.identity;
				GameObject current_ball = GameObject.Find("avatar");
				current_ball.rigidbody.velocity = Vector3.zero;
				// Integer Random.Range excludes the upper bound, so forcenumX is 0..999 and the
				// +100 sideways push is taken for 501..999, just under half the time; the upward
				// part is 750..999 and the forward part is fixed at 1000.
				forcenumX = UnityEngine.Random.Range(0,1000);
				forcenumY = UnityEngine.Random.Range(750,1000);
				if(forcenumX > 500){
					transform.rigidbody.AddRelativeForce(new Vector3(100,forcenumY,1000));
				}
				else
					transform.rigidbody.AddRelativeForce(new Vector3(-100,forcenumY,1000));
				
				audio.PlayOneShot(ballhitwall);
			}
			
		}
		else if (hit.gameObject.tag == "blockshot3"){//if enemy wall
			// This is the same relaunch as the player-wall branch, without the 0.5 s wait or the
			// wallshot check.
			int forcenumX;
			int forcenumY;
			Vector3 shootPoint = av.transform.position;
	      	shootPoint.z = 0;
	      	transform.position = shootPoint; 
			transform.rotation = Quaternion.identity;
			GameObject current_ball = GameObject.Find("avatar");
			current_ball.rigidbody.velocity = Vector3.zero;
			forcenumX = UnityEngine.Random.Range(0,1000);
			forcenumY = UnityEngine.Random.Range(750,1000);
			if(forcenumX > 500){
				transform.rigidbody.AddRelativeForce(new Vector3(100,forcenumY,1000));
			}
			else
				transform.rigidbody.AddRelativeForce(new Vector3(-100,forcenumY,1000));
			
			audio.PlayOneShot(ballhitwall);
		}

		else if (hit.gameObject.tag == "ball"){//if ball hits player
			powergloveendtime = Time.timeSinceLevelLoad + 0.2f;
			audio.PlayOneShot(ballhitplayer);
			// The glove fires only for a player hit within 0.2 s either side of powerglovetime;
			// with a target of 13.2, a hit at 13.1 gives -0.1 and qualifies, while one at 13.5
			// gives 0.3 and does not.
			if(((Time.timeSinceLevelLoad-powerglovetime)<0.2f)&&(Time.timeSinceLevelLoad-powerglovetime)>-0.2f){
				// The music stops and the body is frozen; the power-up spawns 0.4 s + 1 s later.
				audio.Stop();
				rigidbody.velocity = Vector3.zero;
	        	rigidbody.angularVelocity = Vector3.zero;
				
				yield return new WaitForSeconds(0.4f);
				yield return StartCoroutine(powerup1go());
			}
		}
		
	}
	
	public void gameendfunc(){
		// The first call plays the end sound, sets gameover and calls itself once, and that call
		// takes the else branch; every later call only starts another gotoendscreen.
		if(!gameover){
			audio.PlayOneShot(gameend);
			gameover = true;
			gameendfunc();
		}
		else
			StartCoroutine(gotoendscreen());
	}
	
	public IEnumerator powerup1go(){
		yield return new WaitForSeconds(1);
		// powerup1pos must hold a boxed Vector3, or the cast throws.
		Instantiate(powerup1, (Vector3)powerup1pos, Quaternion.identity);
	}
	
	public IEnumerator gotoendscreen(){
		// The scene change comes three seconds after gameendfunc starts this.
		yield return new WaitForSeconds(3);
		Application.LoadLevel("endoflevel");
	}
}
