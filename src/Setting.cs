using UnityEngine;

// Placeholder screen in the shape of Stats: its image and a Back hotspot to the home menu.
public class Setting : MonoBehaviour {
	
	public Texture2D settingScreen;
	
	private Rect back=  new Rect(30,672,199,68);
	
	public void  Start (){
		
		Screen.sleepTimeout= SleepTimeout.NeverSleep;
		GetComponent<GameStart>().enabled= false;
		GetComponent<Stats>().enabled= false;
		GetComponent<Shop>().enabled= false;
		GetComponent<LeaderBoard>().enabled= false;
	}
	
	public void  OnGUI (){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),settingScreen, ScaleMode.StretchToFill );
		if (GUI.Button(back,GUIContent.none, GUIStyle.none )){
			enabled= false;
			GetComponent<GameStart>().enabled= true;
		}
	}
}
