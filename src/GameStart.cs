/*
 * Draws the home screen in a 1024x768 design space stretched to the window. Invisible buttons sit
 * over regions of the homeScreen art. Play loads the gameplay scene directly, while the other four
 * buttons hand control to a sibling screen component by disabling this one and enabling that one.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {
	
	public Texture2D homeScreen;
	
	private Rect play = new Rect(382,387,262,101);
	private Rect shop = new Rect(24,674,155,61);
	private Rect leaderboard = new Rect(207,674,366,61);
	private Rect stats = new Rect(601,674,155,61);
	private Rect setting = new Rect(787,674,214,61);
	
	private Rect posConti = new Rect(562,367,168,33);
	private Rect posSync = new Rect(175,105,135,138);
	
	// Use this for initialization
	void Start () {
		// SleepTimeout.NeverSleep keeps the screen on at the kiosk.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Start runs once, before the first frame, so these six screens begin disabled and none of
		// them draws alongside the home screen.
		GetComponent<Shop>().enabled = false;
		GetComponent<Boosts>().enabled = false;
		GetComponent<World>().enabled = false;
		GetComponent<LeaderBoard>().enabled = false;
		GetComponent<Stats>().enabled = false;
		GetComponent<Setting>().enabled = false;
		
	}
	
	void OnGUI () {
	
		// Rects below are in design units: on a 2048x1536 screen each unit becomes 2 pixels.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((1.0f * Screen.width) / 1024, (1.0f * Screen.height) / 768, 1));
		
		GUI.DrawTexture(new Rect(0,0,1024,768),homeScreen,ScaleMode.StretchToFill);
		
		// GUIContent.none with GUIStyle.none draws nothing, so a click registers only over art
		// already painted in homeScreen.
		if(GUI.Button(play,GUIContent.none,GUIStyle.none)){

			Application.LoadLevel("BalanceRoll_GamePlay");
		}
		
		if(GUI.Button(shop,GUIContent.none,GUIStyle.none)){
			
			// This handoff leaves only the chosen screen's OnGUI running on the next frame.
			this.enabled = false;
			GetComponent<Shop>().enabled = true;
		}
		if(GUI.Button(leaderboard,GUIContent.none,GUIStyle.none)){
			
			this.enabled = false;
			GetComponent<LeaderBoard>().enabled = true;
		}
		if(GUI.Button(stats,GUIContent.none,GUIStyle.none)){
			
			this.enabled = false;
			GetComponent<Stats>().enabled = true;
		}
		if(GUI.Button(setting,GUIContent.none,GUIStyle.none)){
			
			this.enabled = false;
			GetComponent<Setting>().enabled = true;
		}
		
	}
}
