/*
 * Shows either the menu art or the instruction art, chosen by cm. Enabling it disables the other
 * screens and clears the loading flag. The play button starts loading the "GamePlay" scene and
 * shows a loading overlay.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public Texture2D MenuTexture;
	public GUIStyle style;
	public Texture2D InstrTexture;
	public Texture2D loadingText;
	private Rect posPlay = new Rect(493,428,75,67);
	
	private ControlMenu cm;
	private bool loading ;
	
	private float pbarAng = 0.0f;
	
	public void OnEnable(){
		// cm is reset to Menu on each enable, so reopening the component always starts on the menu
		// art.
		cm = ControlMenu.Menu;
		GetComponent<AdminPanel>().enabled = false;
		GetComponent<UserData>().enabled = false;
		GetComponent<Splash_Agree>().enabled = false;
		GetComponent<GameStart>().enabled = false;
		loading = false;
		
	}
	 
	 void OnGUI () {
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((1.0f * Screen.width) / 1024, (1.0f * Screen.height) / 768, 1));
		
		switch(cm){
		case ControlMenu.Menu:
			
			GUI.DrawTexture(new Rect(0,0,1024,768),MenuTexture,ScaleMode.StretchToFill);
			if(GUI.Button(posPlay,GUIContent.none,GUIStyle.none)){
				loading = true;	
				Application.LoadLevel("GamePlay");
			}
			
			break;
		case ControlMenu.Instr:
			
			GUI.DrawTexture(new Rect(0,0,1024,768),InstrTexture,ScaleMode.StretchToFill);
			break;
		}
		// The overlay is drawn after the switch so it sits on top of either page, at design
		// position (772,634).
		if(loading)
			GUI.DrawTexture(new Rect((1024/2)+260,(768/2)+250,160,100),loadingText,ScaleMode.StretchToFill);
	 }
}
