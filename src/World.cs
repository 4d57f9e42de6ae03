/*
 * Shows the world screen as a full-screen texture with invisible buttons over a fixed 1024x768
 * layout. On start it keeps the device awake and disables several other screen components, though
 * it leaves GameStart alone. A button press disables this component and enables the GameStart,
 * Boosts or Shop component.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

[System.Serializable]

public class World : MonoBehaviour {
	
	//a sins the other scripts only key changes are to the names of objects so no comments here unless major changes
	public Texture2D worldScreen;
	
	 /// <summary>
	 /// Rects are in the 1024x768 design space that OnGUI scales to the real screen.
	 /// </summary>
	 private Rect back=  new Rect(30,672,199,68);
     private Rect rolls=  new Rect(258,672,175,68);
     private Rect world=  new Rect(462,672,202,68);
     private Rect boosts=  new Rect(691,672,204,68);
     private Rect fb= new Rect(924,672,62,68);
	
	public void  Start (){
		Screen.sleepTimeout= SleepTimeout.NeverSleep;
		
		GetComponent<LeaderBoard>().enabled= false;
		GetComponent<Stats>().enabled= false;
		GetComponent<Setting>().enabled= false;
		GetComponent<Shop>().enabled= false;
		GetComponent<Boosts>().enabled= false;
		
	}
	

	public void  OnGUI (){
		// For example, a 2048x1536 screen gives a scale of 2, so back's x of 30 lands at 60
		// pixels.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),worldScreen, ScaleMode.StretchToFill );
		if (GUI.Button(back,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<GameStart>().enabled= true;
		}
		if (GUI.Button(boosts,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<Boosts>().enabled= true;
		}
		if (GUI.Button(rolls,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<Shop>().enabled= true;
		}
		
	}
	
	public void  Main (){
					
	}
}
