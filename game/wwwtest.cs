/*
 * Fetches the configured url once at start. When the download finishes, it shows the response text
 * in a label over textArea, which defaults to the full screen.
 */
using UnityEngine;
using System.Collections;

public class wwwtest : MonoBehaviour {

	public string url = "http://studio.example";
	
	public bool showText = false;
	
	public Rect textArea = new Rect(0,0,Screen.width,Screen.height);
	
	
	public string text = string.Empty;
	
	void OnGUI()
	{
		if (showText)
		GUI.Label (textArea,text);
	}
	// Use this for initialization
	
	IEnumerator Start () {
		WWW www = new WWW(url);
		yield return www;
		text = www.text;
		showText = true;
	}
	
}
