/*
 * Keeps a sound toggle in step with the AudioListener volume and the playersound preference. Start
 * writes the preference from the volume. A touch on this texture flips sound between off (volume
 * 0, paused) and on (volume 1, unpaused), clicking only when turning it on. Each frame the texture
 * is then reset from the volume.
 */
using UnityEngine;

public class soundsettings : MonoBehaviour
{
	
	public GUITexture soundsettingsbtn;
	
	public Texture soundtexton;
	public Texture soundtextoff;
	
	public AudioClip click;
	
	void Start ()
	{

		if(AudioListener.volume > 0)
		{
			PlayerPrefs.SetString("playersound", "on");
			soundsettingsbtn.texture = soundtexton;
		}
		else
		{		
			PlayerPrefs.SetString("playersound", "off");
			soundsettingsbtn.texture = soundtextoff;
		}
	}
	
	void Update ()
	{
	//iPhone Touch
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					string sound = PlayerPrefs.GetString("playersound");
					if (sound == "on")
					{
						PlayerPrefs.SetString("playersound", "off");
						soundsettingsbtn.texture = soundtextoff;
					
						AudioListener.volume = 0;
						AudioListener.pause = true;
						
					}
					// Tests the value read before the first branch, so only one branch runs per
					// tap; an empty preference counts as off.
					if (sound == "" || sound == "off")
					{
						PlayerPrefs.SetString("playersound", "on");
						soundsettingsbtn.texture = soundtexton;
					
						AudioListener.volume = 1;
						AudioListener.pause = false;
						
						audio.PlayOneShot(click);

					}	
				}
			}
		}
		if(AudioListener.volume > 0)
		{
			soundsettingsbtn.texture = soundtexton;
		}
		
		if(AudioListener.volume == 0)
		{
			soundsettingsbtn.texture = soundtextoff;
		}
	}
}
