/*
 * Returns to the main menu when a touch begins on this object's GUI texture, after playing a
 * click.
 */
using UnityEngine;

public class settingsgotomenu : MonoBehaviour
{
	public AudioClip click;

	void Update ()
	{
		//Touch Screen
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					audio.PlayOneShot(click);
					// Destroys the first active object found for each of the tags shirt1 to shirt5
					// before the scene change.
					Destroy (GameObject.FindWithTag("shirt1"));
					Destroy (GameObject.FindWithTag("shirt2"));
					Destroy (GameObject.FindWithTag("shirt3"));
					Destroy (GameObject.FindWithTag("shirt4"));
					Destroy (GameObject.FindWithTag("shirt5"));
					Application.LoadLevel ("main menu");
				}
				
			}
			
		}
	}
}
