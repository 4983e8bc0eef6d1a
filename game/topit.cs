/*
 * Reads current_level from globalvars, waits 2 seconds, then loads "level" plus that number, for
 * example level3.
 */
using UnityEngine;
using System.Collections;

public class topit : MonoBehaviour
{

	IEnumerator Start ()
	{
	GameObject Globals = GameObject.Find("globalvars");
	int level = Globals.GetComponent<globalvars>().current_level;
	yield return new WaitForSeconds(2);		
	Application.LoadLevel("level" + level);
	}
}
