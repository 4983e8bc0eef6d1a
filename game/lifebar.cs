/*
 * Sets the material's _Cutoff to mouse x as a 0–1 fraction of the screen width.
 */
using UnityEngine;
using System;

[Serializable]
public class LifeBar : MonoBehaviour {
	
	public void Update () {
		renderer.material.SetFloat("_Cutoff",Mathf.InverseLerp(0,Screen.width,Input.mousePosition.x));
	}
}
