/*
 * Plays the assigned clip once through the object's audio source when the scene starts.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class endlevelmusic : MonoBehaviour {
	public AudioClip MusicClip;
	public void Start () {
		audio.PlayOneShot (MusicClip);
	}
}
