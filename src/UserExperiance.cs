/*
 * Draws a questionnaire on a 1024x768 design canvas and checks the answers before moving to the
 * next scene. The form has two drop-down phrase pickers, a two-choice smoking row and two
 * five-choice rating rows. OnEnable resets the phrase and rating answers, and OnGUI redraws every
 * control each frame, writing choices into the public string fields and the checkmark texture
 * arrays. Submit starts the Validate coroutine, which after two seconds either hides the spinner
 * or loads "StartScene". DDL and DDL2 draw the open lists and return 0 once an item is picked.
 */
using System;
using UnityEngine;
using System.Collections;
 
  //////////////////////////////////////     Questionnaire      //////////////////////////////////
 
[System.Serializable]
public class UserExperiance : MonoBehaviour
{
	public Texture2D FormTexture;
	
	public GUIStyle style;
	
	public Texture2D progressbar;
	public Texture2D checkmark,unmark;
	
	private Rect posSubmit = new Rect(543,703,130,28);
	
	private Rect posCombo = new Rect(136,245,164,16);
	private Rect posFlavor = new Rect(136,307,164,16);
	
	private Rect posRate = new Rect(130,274,18,18);
	private Rect posExp = new Rect(130,546,18,18);
	private Rect posSmoke = new Rect(450,682,18,18);
	
	public string phrase;
	public string phrase2;
	
	public string ratePack;
	public string rateExp;
	public string rateSmoke;
	
	// for DDLs
	private bool ddlMode=false; private bool ddlMode2=false;	
	/// <summary>
	/// The id says which list is open (1 or 2). DDL and DDL2 return 0 after a pick, and at the same
	/// time clear the matching ddlMode flag.
	/// </summary>
	public int ddlId=0;	public int ddlId2=0;
	public Rect ddlPos, ddlPos2;
	public GUIStyle ddlStyle, itemStyle;
	
	private string[] phrasearr = new string[] {"Select","Flavorful","Youthful","Vibrant","All of these"};
	private string[] phrasearr2 = new string[] {"Select","Orange","Menthol","All of these ","None of these"};
	
	private string[] rateLabels = new string[] {"Exellent","Very Good","Good","Average","Not Good"};
	
	/// <summary>
	/// These indexes start at 2, but ratePack and rateExp are set from them only on a click, so an
	/// unclicked row still reads "none".
	/// </summary>
	private int ismoke=2;
	private int irate=2;
	private int iexpe=2;
	
	/// <summary>
	/// Each slot is one box's texture. A click puts checkmark in the chosen slot and null in the
	/// rest, so at most one box per row shows a mark. All slots start null, so no box is marked at
	/// first.
	/// </summary>
	private Texture2D[] rate = new Texture2D[5];
	private Texture2D[] expe = new Texture2D[5];
	private Texture2D[] smoke = new Texture2D[2];
	
	private bool validating=false;
	private float pbarAng=0.0f;		
	
	
	public virtual void OnEnable()
	{
		validating=false;
		// "none" is the unanswered marker that Validate looks for, so it must differ from every
		// label in rateLabels.
		ratePack="none";
		rateExp="none";
		phrase=phrasearr[0];
		phrase2=phrasearr2[0];
	}
	
	// Main GUI function
	public virtual void OnGUI()
	{
		// Scales the 1024x768 design coordinates to the real screen; on a 2048x1536 screen every
		// Rect doubles.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
				new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1));
				
		GUI.DrawTexture(new Rect(0,0,1024,768),FormTexture,ScaleMode.StretchToFill );
		
		if(GUI.Button(posCombo,phrase,style))
		{
			ddlId=1;
			ddlPos=posCombo;
			// The list opens just under its button, at 31 units per item, so five phrases give a
			// height of 155.
			ddlPos.y+=posCombo.height;
			ddlPos.height=phrasearr.Length*31;
			ddlMode=true;
		}
		
		if(GUI.Button(posFlavor,phrase2,style))
		{
			ddlId2=2;
			ddlPos2=posFlavor;
			ddlPos2.y+=posFlavor.height;
			ddlPos2.height=phrasearr2.Length*31;
			ddlMode2=true;
		}
		
		// exp regarding smoking
		posSmoke.x=448;
		// One Rect serves both boxes; its x is set before each button is drawn.
		if(GUI.Button(posSmoke,smoke[0],style))
		{
			smoke[0]=checkmark;
			smoke[1]=null;
			ismoke=0; rateSmoke=rateLabels[ismoke];
		}
		posSmoke.x=520;
		if(GUI.Button(posSmoke,smoke[1],style))
		{
			smoke[0]=null;
			smoke[1]=checkmark;
			ismoke=1; rateSmoke=rateLabels[ismoke];
		}
		
		// rate fro packing
		posRate.y=374;
		// posRate.y is reset to 374 each frame and stepped by height+6 = 24, so the boxes sit at
		// 374, 398, 422, 446 and 470.
		if(GUI.Button(posRate,rate[0],style))
		{
			rate[0]=checkmark;
			rate[1]=null;
			rate[2]=null;
			rate[3]=null;
			rate[4]=null;
			irate=0; ratePack=rateLabels[irate];
		}
			posRate.y+=posRate.height+6;
		if(GUI.Button(posRate,rate[1],style))
		{
			rate[0]=null;
			rate[1]=checkmark;
			rate[2]=null;
			rate[3]=null;
			rate[4]=null;
			irate=1; ratePack=rateLabels[irate];
		}
			posRate.y+=posRate.height+6;
		if(GUI.Button(posRate,rate[2],style))
		{
			rate[0]=null;
			rate[1]=null;
			rate[2]=checkmark;
			rate[3]=null;
			rate[4]=null;
			irate=2; ratePack=rateLabels[irate];
		}
			posRate.y+=posRate.height+6;
		if(GUI.Button(posRate,rate[3],style))
		{
			rate[0]=null;
			rate[1]=null;
			rate[2]=null;
			rate[3]=checkmark;
			rate[4]=null;
			irate=3; ratePack=rateLabels[irate];
		}
			posRate.y+=posRate.height+6;
		if(GUI.Button(posRate,rate[4],style))
		{
			rate[0]=null;
			rate[1]=null;
			rate[2]=null;
			rate[3]=null;
			rate[4]=checkmark;
			irate=4; ratePack=rateLabels[irate];
		}
		
		//exp regarding overall experiance
		posExp.y=545;
		// Starts at 545 and steps by 24, placing the five boxes from 545 to 641.
		if(GUI.Button(posExp,expe[0],style))
		{
			expe[0]=checkmark;
			expe[1]=null;
			expe[2]=null;
			expe[3]=null;
			expe[4]=null;
			iexpe=0; rateExp=rateLabels[iexpe];
		}
			posExp.y+=posExp.height+6;
		if(GUI.Button(posExp,expe[1],style))
		{
			expe[0]=null;
			expe[1]=checkmark;
			expe[2]=null;
			expe[3]=null;
			expe[4]=null;
			iexpe=1; rateExp=rateLabels[iexpe];
		}
			posExp.y+=posExp.height+6;
		if(GUI.Button(posExp,expe[2],style))
		{
			expe[0]=null;
			expe[1]=null;
			expe[2]=checkmark;
			expe[3]=null;
			expe[4]=null;
			iexpe=2; rateExp=rateLabels[iexpe];
		}
			posExp.y+=posExp.height+6;
		if(GUI.Button(posExp,expe[3],style))
		{
			expe[0]=null;
			expe[1]=null;
			expe[2]=null;
			expe[3]=checkmark;
			expe[4]=null;
			iexpe=3; rateExp=rateLabels[iexpe];
		}
			posExp.y+=posExp.height+6;
		if(GUI.Button(posExp,expe[4],style))
		{
			expe[0]=null;
			expe[1]=null;
			expe[2]=null;
			expe[3]=null;
			expe[4]=checkmark;
			iexpe=4; rateExp=rateLabels[iexpe];
		}
		
		// submit button
		if(GUI.Button(posSubmit,GUIContent.none,GUIStyle.none))
		{
			validating=true;
			// Each click starts another coroutine while earlier ones may still be waiting.
			StartCoroutine(Validate());
		}
		
		// rotation of progressbar
		if(validating)
		{
			GUIUtility.RotateAroundPivot(pbarAng,new Vector2(1024/2*(Screen.width/1024.0f) , 768/2*(Screen.height/768.0f))); // get pivot from center
			GUI.DrawTexture(new Rect(1024/2-25,768/2-25,50,50),progressbar,ScaleMode.ScaleToFit );  // for reversed rotation pbarAngle=-pbarAngle;
			// The angle grows 2.5 degrees per OnGUI call, so the spin speed follows how often
			// OnGUI runs.
			pbarAng+=2.5f;
		}
		
		// The lists are drawn after the form controls so they paint over them.
		if(ddlMode)
			ddlId=DDL(ddlId,ddlPos);
		if(ddlMode2)
			ddlId2=DDL2(ddlId2,ddlPos2);
		GUI.matrix = Matrix4x4.identity;
	}

	// Drop Down List
	public virtual int DDL(int id, Rect pos)
	{
		int s=0;
		switch(id) 
		{
		case 1:
			// The group makes item rects relative to pos: item s sits at y = s*31 and is 30 tall,
			// leaving a 1-unit gap.
			GUI.BeginGroup(pos,ddlStyle);
			for(s=0;s<phrasearr.Length;s++)
			{
				if(GUI.Button(new Rect(0,s*31,pos.width,30), phrasearr[s] , itemStyle)){
					phrase=phrasearr[s];
					ddlMode=false;
					// The group is closed before the early return so Begin and End calls stay
					// paired.
					GUI.EndGroup();
					return 0;
				}
			}
			GUI.EndGroup();
			break;
		default:
			break;
		}
		return id;
	}
	
	public virtual int DDL2(int id, Rect pos)
	{
		int s=0;
		switch(id) 
		{
		case 2:
			GUI.BeginGroup(pos,ddlStyle);
			for(s=0;s<phrasearr2.Length;s++)
			{
				if(GUI.Button(new Rect(0,s*31,pos.width,30), phrasearr2[s] , itemStyle)){
					phrase2=phrasearr2[s];
					ddlMode2=false;
					GUI.EndGroup();
					return 0;
				}
			}
			GUI.EndGroup();
			break;
		default:
			break;
		}
		return id;
	}
	
	// to validate for fields for 2 sec
	public virtual IEnumerator Validate()
	{
		// The spinner turns for two seconds before any check runs. The first unanswered field
		// stops the checks and hides the spinner.
		yield return new WaitForSeconds(2);
		// Check's Validation
		if(phrase=="Select") 
		{
			validating=false;
			yield break;
		}
		if(phrase2=="Select") 
		{
			validating=false;
			yield break;
		}
		if(ratePack=="none") 
		{
			validating=false;
			yield break;
		}
		if(rateExp=="none") 
		{
			validating=false;
			yield break;
		}
		
		// forwards to the next scene named as "StartScene"
		Application.LoadLevel("StartScene");
	}
}
