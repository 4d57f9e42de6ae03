using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

[System.Serializable]
//this is not meant to work in the current version of the app so comments will be of an bare minimum here. 
public class Stats : MonoBehaviour {
	
	//texture two be used for the current screen, so this script doesn't actually show much of anything 
	// this script just exists as a place holder script for now
	public Texture2D statsScreen;
	
   /// <summary>
   /// These are the same bottom-bar hotspot positions as the other screens, in 1024x768 units.
   /// </summary>
   private Rect back=  new Rect(30,672,199,68);
   private Rect buyCoins=  new Rect(691,672,204,68);
  private Rect fb= new Rect(924,672,62,68);
	
	public void  Start (){
		
		Screen.sleepTimeout= SleepTimeout.NeverSleep;
		GetComponent<GameStart>().enabled= false;
		GetComponent<LeaderBoard>().enabled= false;
		GetComponent<Shop>().enabled= false;
		GetComponent<Setting>().enabled= false;
	}
	
	public void  OnGUI (){
		// Multiplying by 1.0f forces float division. Integer Screen.width / 1024 would give 0
		// below 1024 pixels and 1 from 1024 to 2047, breaking the scale.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),statsScreen, ScaleMode.StretchToFill );
		if (GUI.Button(back,GUIContent.none, GUIStyle.none )){
			// Disable first so this screen stops drawing once the start screen takes over.
			enabled= false;
			GetComponent<GameStart>().enabled= true;
		}
		
		
	}
	
	public void  Main (){
				
	}
}
