using UnityEngine;

public class playermove : MonoBehaviour {
	
	private int speed;
	
	public playermove(){
		// Set in the constructor and private, so the inspector cannot change it.
		speed = 300; //sets the playes speed
	}
	
	public void Start () {
	}
	
	public void Update () {
		GameObject globals = GameObject.Find("globalvars");//get the script globalvars
		//checks to see if the time is still under 120 as 120 is the end of the game
		if(globals.GetComponent<globalvars>().timer < 120){
			Vector3 rotateDirection = transform.TransformDirection(-Vector3.up); //get the verticle value
			rotateDirection.x = 0;//trying to put the x = 0 so where i tracks downwards it never tracks on a side ways motion
			rotateDirection.z = 0;//trying to put the z = 0 so where i tracks downwards it never tracks on a side ways motion
			rotateDirection.Normalize(); // sets the rotateDirection vector to a magnitude of one
			// A tilt of 0.5 on x gives 150 degrees per second of turning.
			float turnSpeed = speed * Input.acceleration.x;//works out the speed that is to be applyed
			transform.Rotate (rotateDirection * Time.deltaTime * turnSpeed);//works out the speed and direction of the veiw and the character
		}
	}
}
