/*
 * Steps through three agreement pages held in cs. Agreeing on the first two advances one page;
 * agreeing on the last disables this screen and enables UserData. Disagreeing on any page enables
 * AdminPanel, whose own OnEnable disables this component.
 */
using UnityEngine;

public class Splash_Agree : MonoBehaviour {
	
	public Texture2D AgreementZero;
	public Texture2D AgreementOne;
	public Texture2D AgreementTwo;
	
	private Rect posZeroAgree = new Rect(142,452,154,31);
	private Rect posZeroDisagree = new Rect(460,452,154,31);
	
	private Rect posAgree = new Rect(142,452,154,31);
	private Rect posDisagree = new Rect(460,452,154,31);
	
	private Rect posSmokeAgree = new Rect(176,350,116,35);
	private Rect posSmokeDisagree = new Rect(365,350,116,35);
	
	private ControlState cs;
	
	/// <summary>
	/// cs is not reset here, so re-enabling the screen resumes on whichever page it last showed.
	/// </summary>
	public void OnEnable(){
		GetComponent<GameStart>().enabled = false;
		GetComponent<AdminPanel>().enabled = false;
		GetComponent<UserData>().enabled = false;
		GetComponent<MainMenu>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 
	void OnGUI () {
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((1.0f * Screen.width) / 1024, (1.0f * Screen.height) / 768, 1));
		switch(cs){
			case ControlState.Agree0:
				GUI.DrawTexture(new Rect(0,0,1024,768),AgreementZero,ScaleMode.StretchToFill);
				// The first two pages share button positions; only the third page's art needs
				// different rects.
				if(GUI.Button(posZeroAgree,GUIContent.none,GUIStyle.none)){
					cs = ControlState.Agree1;
				}
				if(GUI.Button(posZeroDisagree,GUIContent.none,GUIStyle.none)){
					// This component is not disabled here; AdminPanel.OnEnable turns it off, which
					// keeps the two from drawing together.
					GetComponent<AdminPanel>().enabled = true;
				}
				break;
			case ControlState.Agree1:
				GUI.DrawTexture(new Rect(0,0,1024,768),AgreementOne,ScaleMode.StretchToFill);
				if(GUI.Button(posAgree,GUIContent.none,GUIStyle.none)){
					cs = ControlState.Agree2;
				}
				if(GUI.Button(posDisagree,GUIContent.none,GUIStyle.none)){
					GetComponent<AdminPanel>().enabled = true;
				}
				break;
			case ControlState.Agree2:
				GUI.DrawTexture(new Rect(0,0,1024,768),AgreementTwo,ScaleMode.StretchToFill);
				if(GUI.Button(posSmokeAgree,GUIContent.none,GUIStyle.none)){
					this.enabled = false;
					GetComponent<UserData>().enabled = true;
				}
				if(GUI.Button(posSmokeDisagree,GUIContent.none,GUIStyle.none)){
					GetComponent<AdminPanel>().enabled = true;
				}
				break;
		}
		// Reset so any later GUI drawing that does not set its own matrix is not scaled by this
		// one.
		GUI.matrix = Matrix4x4.identity;
	}
}
