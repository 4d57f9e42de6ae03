using UnityEngine;
using System;

[System.Serializable]


//the idea here is to create the force on the ship and make it float above the ground
//we will raycast which is essentially measuring with precision laser which is cool
//it measures the distance that the ship is above the ground
public class antiGravity : MonoBehaviour {
	//This is the most important script, which I will will comment extensively on
	public RaycastHit hit;
	public Vector3 idealPosition;
	public float hoverHeight;
	public double forwardSpeed;
	public double steerAngle;
	public antiGravity(){
		hoverHeight= 0.2f;
	}

	// Use this for initialization
	public void  Start (){
		
	}
	
	/// <summary>
	/// Velocity grows by forwardSpeed every physics step. At Unity's default 0.02 s step,
	/// forwardSpeed 0.1 adds 5 units/s each second, minus any drag.
	/// </summary>
	public void FixedUpdate (){


//transforms that basis vector defining "forward"  to forwardSpeed
		GetComponent<Rigidbody>().velocity += transform.forward * (float)(forwardSpeed);
//establishes an explict line folling from the ships position -basis vector "up" with length 3 units
		if (Physics.Raycast(transform.position,-transform.up,3)){
//when this lines of code is executed it means that the ship detects the ground withing the 3 units below it 
//which applies a small force along the ship's downward axis and deactivates any gravity
			GetComponent<Rigidbody>().AddForce(-transform.up, ForceMode.Acceleration);
			// Within 3 units of ground, gravity's 9.81 is swapped for a pull of 1 unit/s² along
			// the ship's down axis.
			GetComponent<Rigidbody>().useGravity = false;
			
		}else {
			GetComponent<Rigidbody>().useGravity = true;
		}
		
}

	public void  Main (){
		
	}
	
}
