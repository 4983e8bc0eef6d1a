/*
 * Selects the red shirt as the player sprite. When a touch begins on this object's GUI texture, it
 * plays a click, saves "red" under playersprite, and shows shirt3 on and the other four off. On
 * scene start it restores that highlight if red was already saved.
 */
using UnityEngine;

public class RedShirtSelector : MonoBehaviour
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
	
	void Start ()
	{
		if (PlayerPrefs.GetString("playersprite") == "red")
		{
		shirt1.texture = shirt1off;
		shirt2.texture = shirt2off;
		shirt3.texture = shirt3on;
		shirt4.texture = shirt4off;
		shirt5.texture = shirt5off;
		}
	}
	
	void Update ()
	{
		//Touch Screen
		if (Input.touchCount > 0)
		{
			// Only the first touch's Began phase counts, so a held finger selects once rather than
			// every frame.
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					audio.PlayOneShot(click);
					PlayerPrefs.SetString("playersprite", "red");
					shirt1.texture = shirt1off;
					shirt2.texture = shirt2off;
					shirt3.texture = shirt3on;
					shirt4.texture = shirt4off;
					shirt5.texture = shirt5off;
				}
				
			}
			
		}
	}
}
