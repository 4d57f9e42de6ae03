using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

[System.Serializable]

public class Shop : MonoBehaviour {
	
	/// <summary>
	/// This image is stretched over the whole 1024x768 space. On screens that are not 4:3 it
	/// distorts, but the hotspots scale the same way and stay over the same parts of the image.
	/// </summary>
	public Texture2D shopScreen;
	//defining the rectangles(some areas on the screen) to be used later 
	private Rect back= new Rect(30,672,199,68);
	/// <summary>
	/// All hotspots are in a 1024x768 layout that GUI.matrix scales to the device. On a 2048x1536
	/// screen, back (30,672,199,68) covers 60,1344 with size 398x136.
	/// </summary>
	private Rect rolls= new Rect(258,672,175,68);
	private Rect world= new Rect(462,672,202,68);
	private Rect boosts= new Rect(691,672,204,68);
	private Rect fb= new Rect(924,672,62,68);
	
	// the following code executes upon the start of the shop screen
	public void  Start () {
		//prevents the device from going to sleep
		Screen.sleepTimeout= SleepTimeout.NeverSleep;
		//turns off the start menu script
		GetComponent<GameStart>().enabled= false;
		//turns off the leaderboard script
		GetComponent<LeaderBoard>().enabled= false;
		//turns off the stats script
		GetComponent<Stats>().enabled= false;
		//turns off the setting script
		GetComponent<Setting>().enabled= false;
		//turns off the boosts script
		GetComponent<Boosts>().enabled= false;
		//turns off the world script
		GetComponent<World>().enabled= false;
	}
	
	//executes the drawing of the gui and everything else in this script
	//note that everything in this script is device independent so when deployed on a ios device the sizes of the text will be the same
	public void  OnGUI (){
		//sets the size of the gui elements and makes them relative to the device screen
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		//displayes the shopScreen texture onto a rectangle
		GUI.DrawTexture(new Rect(0,0,1024,768),shopScreen, ScaleMode.StretchToFill );
		//defaults the button rectangles to buttons and when triggered turns of this game script and activity the GameStart script
		if (GUI.Button(back,GUIContent.none, GUIStyle.none )){
			// This script is disabled before the next screen is enabled, so only one screen's
			// OnGUI draws and takes clicks.
			enabled= false;
			GetComponent<GameStart>().enabled= true;
		}
		//defaults the button rectangles to buttons and when triggered turns of this game script and activity the World script
		if (GUI.Button(world,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<World>().enabled= true;
		}
		//defaults the button rectangles to buttons and when triggered turns of this game script and activity the Boosts script
		if (GUI.Button(boosts,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<Boosts>().enabled= true;
		}
	
		
	}
	
	public void  Main (){
		
		
		
		
	}
}
