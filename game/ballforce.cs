/*
 * Handles collisions by testing whether the other object is tagged ball.
 */
using UnityEngine;

using System;

[Serializable]
public class ballforce : MonoBehaviour
{
    public int speed = 5;
    public void OnCollisionEnter(Collision hit){
    	
    	if(hit.gameObject.tag == "ball"){
    		
    	}
    	

    }
}
