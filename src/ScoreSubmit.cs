using System;
using UnityEngine;

/// <summary>
/// Shows the stored top three plus this round's score and, on Start, inserts the round into the
/// board kept in PlayerPrefs.
/// </summary>
[Serializable]
public class ScoreSubmit : MonoBehaviour
{
	// for first phase 
	public Texture2D scoreText;	
	public GUIStyle style;
	
	// positions
	private Rect posContinue = new Rect(829,605,161,148);
	private Rect posName = new Rect(390,432,238,44);
	private Rect posScore = new Rect(630,436,100,40);
	
	private int scr;		//  to store game score
	private string uname;  	//  to store users 
	
	// for score value and highscore
	private Rect spos = new Rect(714,307,94,36);
	
	// for hold Top 3 players name and score
	public string[] playerName=new string[3];
	public int[] playerScore=new int[3];
	
	// initialize the components
	public virtual void Start()
	{
		GetComponent<UserExperiance>().enabled=false;
		scr=GameManager.score;
		uname=UserData.uName;
		// Runs once on Start, so the round is inserted into the board a single time per load of
		// this component.
		Sort();
	}
	
	public virtual void Sort()
	{
		int index=0;// to hold index the index of top three
		int i;
		
		// Fetch data
		for(i=0;i<3;i++) 
		{
			playerName[i]=PlayerPrefs.GetString("Player"+(i+1));
			// Missing keys read as empty name and 0, so a fresh board accepts any score of 0 or
			// more.
			playerScore[i]=PlayerPrefs.GetInt("Score"+(i+1));
		}
		
		// compare for sorting
		index=CompareScore();
		// -1 means the score beat none of the three, and nothing is written.
		if(index==-1) return;
		string tempName=null;
		string tempuName=uname;
		int tempScore=0;
		int tempscr=scr;
		
		// Inserts at index and shifts lower entries down one, dropping the old third; scores
		// 500,300,100 with 400 become 500,400,300.
		for (i = index; i < 3; i++){
			tempName=playerName[i];
			playerName[i]=tempuName;
			tempuName=tempName;
			
			tempScore=playerScore[i];
			playerScore[i]=tempscr;
			tempscr=tempScore;
		}
		// set it to sort order
		for(i=0;i<3;i++) 
		{
			PlayerPrefs.SetString("Player"+(i+1),playerName[i]);
			PlayerPrefs.SetInt("Score"+(i+1),playerScore[i]);
		}
	}
	
	// compare the current score on the basis of highscore
	public virtual int CompareScore()
	{
		for(int i=0;i<3;i++)
		{
			// Uses >=, so a tie ranks the new score above the existing entry.
			if(scr>=playerScore[i])
				return i;
		}
		return -1;
	}
	
	// GUI function
	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
				new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),scoreText,ScaleMode.StretchToFill);
		
		posName.y=432;
		GUI.Label(posName,playerName[0],style);
		// Name rows step 49 and 48 units while score rows step 47, matching the printed board
		// graphic.
		posName.y+=5+posName.height;
		GUI.Label(posName,playerName[1],style);
		posName.y+=4+posName.height;
		GUI.Label(posName,playerName[2],style);
		
		posScore.y=436;
		GUI.Label(posScore,playerScore[0].ToString(),style);
		posScore.y+=7+posScore.height;
		GUI.Label(posScore,playerScore[1].ToString(),style);
		posScore.y+=7+posScore.height;
		GUI.Label(posScore,playerScore[2].ToString(),style);
		posScore.y+=7+posScore.height;
		GUI.Label(posScore,scr.ToString(),style);
		
		
		if(GUI.Button(posContinue,GUIContent.none,GUIStyle.none))
		{
			enabled=false;
			GetComponent<UserExperiance>().enabled=true; // moves for next phase for user
		}
	}
}
