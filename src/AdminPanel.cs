using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Staff visit form drawn on a 1024x768 canvas; while enabled it keeps the other screen components
/// off and only hands off to GameStart after validation passes.
/// </summary>
public class AdminPanel : MonoBehaviour {
	
	public GUIStyle style;
	public Texture2D FormTexture;
	public Texture2D progressbar;
	
	private DateTime date;			//ref date
	
	public string dateText = string.Empty;			//dateField's text
	private DateTime timeIn;		//ref TimeIn
	private DateTime timeOut;		//ref TimeOut
	private Vector2 scrollViewVect;
	
	private bool validating = false;
	private float pbarAng = 0.0f;
	private int s=0;
	//------------------------------------------
	private bool ddlMode = false;
	public int ddlId = 0; //1.MrName 2.CityComboBox 3.InTimeTT 4.OutTimeTT
	public Rect ddlPos;
	public GUIStyle ddlStyle;
	public GUIStyle itemStyle;
	
	private string[] tt = {"AM","PM"};
	
	public string cityComboText = string.Empty;	//default value of CityCombobox
	public string[] city = {"Select","Ahmedabad","Banglore","Bombay","Chennai","Delhi","Kolkata","Pune","Surat"};
	//------------------------------------------
	public string cityText = string.Empty;			//city's textField's text
	public string wdName = string.Empty;			//WD's name
	public string outletName = string.Empty;		//outlet's name
	public string location = string.Empty;			//location's name
	public string outletAdd = string.Empty;			//outlet's address
	public string outletContact = string.Empty;		//outlet's contact
	public string outletNumber;		
	public string mrName = string.Empty;			//MR's name
	public string srName = string.Empty;			//SR's name
	public int InTimeHH;			//In time Hours
	public int InTimeMM;			//In time Minutes
	public string InTimeTT;			//In time AM/PM
	public int OutTimeHH;			//Out time Hours
	public int OutTimeMM;			//Out time Minutes
	public string OutTimeTT;		//Out time AM/PM
	public string DeviceNo;			//Device No
	//---------------------
	
	public void OnEnable(){
		GetComponent<Splash_Agree>().enabled = false;
		GetComponent<MainMenu>().enabled = false;
		GetComponent<UserData>().enabled = false;
		GetComponent<GameStart>().enabled = false;
		validating = false;
		ddlMode = false;
		
		date = DateTime.Today;
		timeIn = DateTime.Now;
		timeOut = DateTime.Now;
		// Day and month are not zero-padded, e.g. 5 March 2024 gives "5/3/2024".
		dateText = date.Day+"/"+date.Month+"/"+date.Year;
		cityComboText = city[0];
		cityText = string.Empty;
		wdName = string.Empty;
		outletName = string.Empty;
		location = string.Empty;
		outletAdd = string.Empty;
		outletContact = string.Empty;
		outletNumber = string.Empty;
		mrName = string.Empty;
		srName = string.Empty;
		// The hour is the 12-hour one that goes with the AM/PM label from "tt": 14:30 shows 2 PM.
		InTimeHH = (timeIn.Hour+11)%12+1;
		InTimeMM = timeIn.Minute;
		InTimeTT = timeIn.ToString("tt");
		OutTimeHH = (timeOut.Hour+11)%12+1;
		OutTimeMM = timeOut.Minute;
		OutTimeTT = timeOut.ToString("tt");
		DeviceNo = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		
		GUI.skin.settings.cursorColor = Color.black;
		
		// All rectangles below are in 1024x768 design units; at 2048x1536 every coordinate is
		// doubled.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((1.0f * Screen.width) / 1024, (1.0f * Screen.height) / 768, 1));
				
		GUI.DrawTexture(new Rect(0,0,1024,768),FormTexture,ScaleMode.StretchToFill);
		dateText = GUI.TextField(new Rect(442,164,270,28),dateText,style);			// ----> Position of DateTextBox
		//---------Vertual Comboxbox---------------------------------------
		if(GUI.Button(new Rect(442,199,270,28),cityComboText,style)){	// ----> Position of CityComboBox
		ddlId = 2;
		ddlPos = new Rect(444,230,268,(city.Length*31));	//Positin of CityComboBoxList
		ddlMode = true;
		}
		// The open city list covers these three fields, so they are skipped while ddlId is 2 to
		// keep their clicks from firing under it; ddlId goes back to 0 once a city is picked.
		if(ddlId != 2){
		//----------------------------------------------------------------------
		cityText = GUI.TextField(new Rect(442,269,381,28),cityText,style);			// ----> Position of CityTextBox
		wdName = GUI.TextField(new Rect(442,304,381,28),wdName,style);				// ----> Position of WD TextBox
		outletName = GUI.TextField(new Rect(442,340,381,28),outletName,style);		// ----> Position of OutletName TextBox
		}
		//---------
		location = GUI.TextField(new Rect(442,374,381,28),location,style);			// ----> Position of Location TextBox
		outletAdd = GUI.TextField(new Rect(442,410,381,28),outletAdd,style);		// ----> Position of OutLetAddress TextBox
		outletContact = GUI.TextField(new Rect(442,446,381,28),outletContact,style);// ----> Position of OutLetContact TextBox
		outletNumber = GUI.TextField(new Rect(442,480,381,28),outletNumber,style);	// ----> Position of OutletNumber TextBox
		
		
		mrName = GUI.TextField(new Rect(419,461,0,0),mrName,style);					// ----> Position of Admins Name TextBox
		srName = GUI.TextField(new Rect(442,516,381,28),srName,style);				// ----> Position of SR's Name TextBox
		
		// A two-character field that does not parse leaves the value at 0, so clearing the box
		// shows "0" on the next frame.
		int.TryParse(GUI.TextField(new Rect(457,550,60,30),InTimeHH.ToString(),2,style), out InTimeHH);	// ----> Position of In Time -> HH TextBox
		int.TryParse(GUI.TextField(new Rect(531,550,60,30),InTimeMM.ToString(),2,style), out InTimeMM);	// ----> Position of In Time -> MM TextBox
		if(GUI.Button(new Rect(601,550,83,30),InTimeTT,style)){
			ddlId = 3;
			ddlPos = new Rect(586,580,64,60); // ----> Position of In Time -> AM/PM DropDownList
			ddlMode = true;
		}
		int.TryParse(GUI.TextField(new Rect(457,587,60,30),OutTimeHH.ToString(),2,style), out OutTimeHH);	// ----> Position of OutTime -> HH TextBox
		int.TryParse(GUI.TextField(new Rect(531,587,60,30),OutTimeMM.ToString(),2,style), out OutTimeMM);	// ----> Position of OutTime -> MM TextBox
		// The In-time AM/PM list drops over this button, so the button is hidden while that list
		// is open.
		if(ddlId != 3){
			if(GUI.Button(new Rect(601,587,83,30),OutTimeTT,style)){				// ----> Position of OutTime -> AM/PM Button
				ddlId = 4;
				ddlPos = new Rect(586,617,64,60); // ----> Position of OutTime -> AM/PM DropDownList
				ddlMode = true;
			}
		}
		if(ddlId != 2)
		DeviceNo = GUI.TextField(new Rect(442,234,381,28),DeviceNo,style);					// ----> Position of Device No;
		if(GUI.Button(new Rect(829,81,130,34),GUIContent.none,GUIStyle.none)){
			
			this.enabled = false;
			GetComponent<Splash_Agree>().enabled = true;
		}
		if(GUI.Button(new Rect(711,658,122,32),GUIContent.none,GUIStyle.none)){
			
			validating = true;
			StartCoroutine(Validate());
		}
		if(validating){
			
			// The spinner is centred in design units; its pivot is that centre scaled to screen
			// pixels, because the rotation applies after GUI.matrix.
			GUIUtility.RotateAroundPivot(pbarAng,new Vector2(((1024/2)*(Screen.width/1024f)),((768/2)*(Screen.height/768f))));
			GUI.DrawTexture(new Rect(1024/2-25,768/2-25,50,50),progressbar,ScaleMode.StretchToFill);
			// The angle grows only when OnGUI runs, so the spin speed follows the GUI event rate,
			// not time.
			pbarAng += 2.5f;
		}
		// The list is drawn last so it sits on top of the form; its return value becomes the new
		// ddlId.
		if(ddlMode)
		ddlId = DDL(ddlId,ddlPos);
	}

	/// <summary>
	/// Returns 0 when an item is chosen, which closes the list; otherwise returns id so the list
	/// stays open.
	/// </summary>
	public int DDL (int id, Rect pos) {
		int i;
		switch(id){
			case 1:
			break;
			case 2:
				// The view is capped at 150 units high, and the list content is city.Length*31
				// high, so longer lists scroll.
				scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,150),scrollViewVect,new Rect(pos.x,pos.y,pos.width-16,pos.height));
				GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width,pos.height),ddlStyle);
				
				for(i=0; i<city.Length; i++){
					if(GUI.Button(new Rect(0,i*31,pos.width,30),city[i],itemStyle)){
							cityComboText = city[i];
						ddlMode = false;
						GUI.EndGroup();
						GUI.EndScrollView();
						return 0;
					}
				}
				GUI.EndGroup();
				GUI.EndScrollView();
			break;
			case 3:
				GUI.BeginGroup(pos,ddlStyle);
				for(i=0; i<tt.Length; i++){
					if(GUI.Button(new Rect(0,i*31,pos.width,30),tt[i],itemStyle)){
						InTimeTT = tt[i];
						ddlMode = false;
						GUI.EndGroup();
						return 0;
					}
				}
				GUI.EndGroup();				
			break;
			case 4:
				GUI.BeginGroup(pos,ddlStyle);
				for(i=0; i<tt.Length; i++){
					if(GUI.Button(new Rect(0,i*31,pos.width,30),tt[i],itemStyle)){
						OutTimeTT = tt[i];
						ddlMode = false;
						GUI.EndGroup();
						return 0;
					}
				}
				GUI.EndGroup();
			break;
		}			
		
		return id;
	}
	
	/// <summary>
	/// Waits 2 seconds so the spinner shows, then checks fields in order and stops at the first
	/// empty one; each failure clears validating and only logs the field name.
	/// </summary>
	public IEnumerator Validate () {
		yield return new WaitForSeconds(2.0f);
		if(dateText == string.Empty){
			validating = false;
			Debug.Log("date");
			yield break;
		}
		// A city counts as given when either the list holds something other than "Select" or the
		// free-text box is filled.
		if(cityComboText == "Select" && cityText == string.Empty){
			validating = false;
			Debug.Log("cityText");
			yield break;
		}
		if(wdName == string.Empty){
			validating = false;
			Debug.Log("wdName");
			yield break;
		}
		if(outletName == string.Empty){
			validating = false;
			Debug.Log("outletName");
			yield break;
		}
		if(location == string.Empty){
			validating = false;
			Debug.Log("location");
			yield break;
		}
		if(outletAdd == string.Empty){
			validating = false;
			Debug.Log("outletAdd");
			yield break;
		}
		if(outletContact == string.Empty){
			validating = false;
			Debug.Log("outletContact");
			yield break;
		}
		if(outletNumber == string.Empty){
			validating = false;
			Debug.Log("outletNumber");
			yield break;
		}
		if(DeviceNo == string.Empty){
			validating = false;
			Debug.Log("Device");
			yield break;
		}
		// Passing every check hands control to GameStart; the entered values stay in this
		// component's public fields.
		this.enabled = false;	
		GetComponent<GameStart>().enabled = true;
	}
}
