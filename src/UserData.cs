using System;
using UnityEngine;
using System.Collections;
 
/// <summary>
/// Form screen: on enable it switches off the other screens on this object and resets every field,
/// and a successful Validate hands control to MainMenu.
/// </summary>
[Serializable]
public class UserData : MonoBehaviour
{
	public Texture2D FormTexture;  // user details form texture2d
	
	public GUIStyle style; // Like bootstrap
	
	public Texture2D progressbar;  // Questionnaire page progressbar
	
	public Texture2D mark,unmark;  // By whether by person whether goes to participate on further research

	public int pad;	// We can cut extra spaces if any in control modify + and - to see difference
	
	private Rect posConti = new Rect(496,495,143,32);		// Continue button position
	private Rect posBrandCombo = new Rect(332,248,264,19);	// BrandEmail Combo box position
	private Rect posUname = new Rect(179,272,264,19);		// Username Textfield position
	private Rect posAgeCombo = new Rect(179,297,140,19);	// Age Combo box position
	private Rect posMobile = new Rect(228,321,266,19);		// Mobile number Textfield position
	private Rect posDomainText = new Rect(179,346,264,19);	// domainText Textfield position
	private Rect posRadio = new Rect(116,425,20,18);		// future research radio button position
	
	public string brandComboText = string.Empty;		// For Brand Combobox Selection
	public string brandText = string.Empty;				// For Brand Texfield
	public string age;									// For age select
	public string mobile; 								// For Mobiile Texfield
	public string email = string.Empty;					// For email id
	public string domainComboText = string.Empty;		// For domain Combobox Selection
	public string domainText = string.Empty;			// For domain Texfield
	
	public bool futRes;									// To keep a participant in further research
	
	private bool validating = false;					// For check's validation
	private float pbarAng = 0.0f;						// For progress bar rotation
	private Texture2D radioText;						// used to make radio button activation
	
	// for DDL
	public Vector2 scrollViewVect = Vector2.zero; 		// A vect2 to hold value of scroller
	private bool ddlMode=false;							// Whether a DDL is opened or not
	public int ddlId=0;									// Id of the selected DDL
	public Rect ddlPos;									// pos of the selected DDL
	public GUIStyle ddlStyle;							// style of the DDL background
	public GUIStyle itemStyle;							// style of every items in the group inside DDL
	
	// for DDL Items
	public string[] brand = new string[] {"Select","Other"};
	public string[] agearr= new string[]{"18 to 30","Above 30"};
	public string[] domain = new string[] {"Select","yahoo.com","yahoo.co.in","gmail.com","rediff.com","msn.com"};
	
	
	// For Entire form	
	[NonSerialized]
	public static string uName = string.Empty; 
	
	// setup before functions are called
	
	public void OnEnable()		// makes the attached script disable only the UserData enabled
	{
		// These four must sit on the same GameObject, or GetComponent returns null and enabling
		// this screen throws.
		GetComponent<Splash_Agree>().enabled=false;
		GetComponent<MainMenu>().enabled=false;
		GetComponent<AdminPanel>().enabled=false;
		GetComponent<GameStart>().enabled=false;
		
		//	step by step initialisation
		brandComboText=brand[0];
		brandText=string.Empty;
		// uName is static, so clearing it here also clears the name ScoreSubmit reads for the next
		// player.
		uName=string.Empty;
		age=agearr[0];
		mobile=string.Empty;
		email=string.Empty;
		domainComboText=domain[0];
		domainText=string.Empty;
		futRes=false;
		CheckRadio();
		validating=false;
	}
	
	// Control the radio button for future reasarch purpose
	public virtual void CheckRadio() //  future reasarch purpose
	{
		if(futRes)
			radioText=mark;
		else
			radioText=unmark;
	}
	
	// Main GUI function
	public virtual void OnGUI()
	{
		GUI.skin.settings.cursorColor = Color.black;
		// Everything is laid out for a 1024x768 canvas and scaled to the screen, so all Rects
		// below are in canvas units; at 2048x1536 each unit is 2 pixels.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
				new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),FormTexture,ScaleMode.StretchToFill );
		
		if(GUI.Button(posBrandCombo,brandComboText,style)){
			ddlId=1;
			ddlPos=posBrandCombo;
			// Opens the list directly under the button; with 2 brand items the list is 62 units
			// tall at 31 per row.
			ddlPos.y+=ddlPos.height; // at bottom of its parents i.e below button
			ddlPos.height=brand.Length*31;
			ddlMode=true;
		}
		// A concrete brand picked from the list clears the free-text brand; only the first or last
		// item keeps it.
		if(brandComboText!=brand[0] && brandComboText!=brand[brand.Length-1])
			brandText=string.Empty;
		// While the brand list is not the active one, any typed brand forces the combo to the last
		// item.
		if(ddlId!=1)
			if(brandText!=string.Empty)
			{
				brandComboText=brand[brand.Length-1];
			}
		
		
		uName = GUI.TextField(posUname,uName,style);
		

		// Age has no "Select" entry, so it always holds one of the two ranges and is never empty.
		if(GUI.Button(posAgeCombo,age,style))
		{
			ddlId=2;
			ddlPos=posAgeCombo;
			ddlPos.y+=ddlPos.height; // at bottom of its parents i.e below button
			ddlPos.height=agearr.Length*31;
			ddlMode=true;
		}
		
		
		// The 10 limits mobile input to 10 characters; nothing here checks that they are digits.
		mobile = GUI.TextField (posMobile, mobile,10,style);
		
		if(ddlId!=3)
		domainText=GUI.TextField(posDomainText,domainText,style);
		// Typing a domain resets the domain combo to its first entry, so text and list choice do
		// not both stay set.
		if(domainText!=string.Empty)
			domainComboText=domain[0];
		
		// The shared style is switched to centred just for the radio image and set back, since the
		// same style draws the text fields.
		style.alignment=TextAnchor.MiddleCenter;
		if(GUI.Button(posRadio,radioText,style))
		{
			futRes=!futRes;
			CheckRadio();
		}
		style.alignment=TextAnchor.MiddleLeft;
		
		// GUIStyle.none makes this invisible; the click area sits over the continue graphic baked
		// into FormTexture.
		if(GUI.Button(posConti,GUIContent.none,GUIStyle.none))
		{
			validating=true;
			StartCoroutine(Validate());
		}
			
			
			// validation-rotation of progressbar
		if(validating)
		{
			// The texture Rect is centred in design units and the pivot is that centre in screen
			// pixels, as the rotation applies after the scaled matrix.
			GUIUtility.RotateAroundPivot(pbarAng,new Vector2(1024/2*(Screen.width/1024.0f) , 768/2*(Screen.height/768.0f))); // get pivot from center
			GUI.DrawTexture(new Rect(1024/2-25,768/2-25,50,50),progressbar,ScaleMode.StretchToFill );  // for reversed rotation pbarAngle=-pbarAngle;
			pbarAng+=2.5f;
		}
		
		// Drawn last so the open list paints over the fields beneath it.
		if(ddlMode)
			ddlId=DDL(ddlId,ddlPos);
	}
	
	// Drop Down List
	public virtual int DDL(int id, Rect pos)
	{
		int s=0;
		switch(id) 
		{
		case 1:
			// The visible window is capped at 150 units and scrolls when the list is taller; the
			// inner width leaves room for the scrollbar.
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,150),scrollViewVect,new Rect(pos.x,pos.y,pos.width-16,pos.height));			
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width,pos.height),ddlStyle);
			for(s=0;s<brand.Length;s++)
			{
				if(s==17)
					itemStyle.alignment=TextAnchor.UpperLeft;
				else
				itemStyle.alignment=TextAnchor.MiddleLeft;
				if(GUI.Button(new Rect(0,s*31,pos.width,30), brand[s] , itemStyle)){
					brandComboText=brand[s];
					ddlMode=false;
					// Group and scroll view are closed before the early return, since IMGUI needs
					// every Begin paired with an End in the same frame.
					GUI.EndGroup();
					GUI.EndScrollView();
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
		case 2:
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,85),scrollViewVect,new Rect(pos.x,pos.y,pos.width-16,pos.height));			
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width,pos.height),ddlStyle);
			for(s=0;s<agearr.Length;s++)
			{
				if(GUI.Button(new Rect(0,s*31,pos.width,30), agearr[s] , itemStyle))
				{
					age=agearr[s];
					ddlMode=false;
					GUI.EndGroup();
					GUI.EndScrollView();
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
		case 3:
			scrollViewVect = GUI.BeginScrollView(new Rect(pos.x,pos.y,pos.width,150),scrollViewVect,new Rect(pos.x,pos.y,pos.width-10,pos.height));			
			GUI.BeginGroup(new Rect(pos.x,pos.y,pos.width,pos.height),ddlStyle);
			for(s=0;s<domain.Length;s++)
			{
				if(GUI.Button(new Rect(0,s*31,pos.width,30), domain[s] , itemStyle))
				{
					domainComboText=domain[s];
					ddlMode=false;
					GUI.EndGroup();
					GUI.EndScrollView();
					return 0;
				}
			}
			GUI.EndGroup();
			GUI.EndScrollView();
			break;
		default:
			break;
		}
		return id;
	}
		
	// to validate for fields for 2 sec
	public virtual IEnumerator Validate()
	{
		// The two-second wait keeps the spinner visible; the fields are checked only after it, so
		// edits during the wait still count.
		yield return new WaitForSeconds(2);
		// Check's Validation
		if(uName==string.Empty) {validating=false;Debug.Log("uName");yield break;}
		if(mobile==string.Empty) {
			validating=false;Debug.Log("mobile");
			yield break;
		}
		
		
		
		// Only a non-empty name and mobile are required; email and domain are not checked.
		enabled=false;
		GetComponent<MainMenu>().enabled=true;
	}
}
