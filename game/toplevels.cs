/*
 * Loads the level select scene 5 seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

public class toplevels : MonoBehaviour
{


	IEnumerator Start ()
	{
	
	yield return new WaitForSeconds(5);		
	Application.LoadLevel("level select");
	
	}
}
