using System;
using UnityEngine;

/// <summary>
/// Round timer and score; shows digit-texture counters and a game-over panel once GameTime seconds
/// have passed since Start or the last reset.
/// </summary>
[Serializable]
public class GameManager : MonoBehaviour
{
	// for timer
	public float GameTime = 60;
	private float timer;
	public string timertext;
	private bool gameOver = false;
	
	//for static access
	[NonSerialized]
	public static bool boatOut = false;
	[NonSerialized]
	public static int score=0;
	public float sizeScale=1.0f;  // score positioning
	public Texture2D[] scoreTextures=new Texture2D[10];	
	public Texture2D[] timerTextures=new Texture2D[10];	// to display total time
	
	public Texture2D brickText;		// GUI first scene background
	public Texture2D overText;		// again a GUI in 1024*768 user apt
	public Texture2D ResetTexture;	// GUI that appears after boat is out of screen

	public GUIStyle style;
	
	// to acces GUI components
	private Rect windowRect = new Rect(100,10,100,100);

	// Called before single rendering
	// sets the initial value of digital clock
	public virtual void Start()
	{
		score=0;
		timer=Time.time;
		gameOver=false;
		boatOut=false;
	}

	// Called after every single rendering
	// countdown digital xlock
	public virtual void Update()
	{
		// The StopGame message is sent on every frame after time is up, not once.
		if(Time.time -timer>GameTime)
		{
			gameOver=true;
			gameObject.SendMessage("StopGame");
		}
		// Rounds elapsed time to whole seconds; after time runs out this goes negative, but it is
		// drawn only before game over.
		timertext=(GameTime-Mathf.Round(Time.time-timer)).ToString();
	
	}
	
	// Called if brick is broken for a single step
	public virtual void UpdateScore()
	{
		// Each broken brick adds 100.
		score+=100;
	}
	
	// a override class to make score mapping digits
	// for display in brickbreaker,once for timer, once labeled as score
	public virtual void OnGUI()
	{
		int gameOverwt=900;
		int gameOverht=500;
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,
				new Vector3(1.0f*Screen.width/1024, 1.0f*Screen.height/768, 1));
	
		GUI.DrawTexture(new Rect(0,0,64,64),brickText,ScaleMode.StretchToFill ); // bg display
		if(gameOver)
		{
		// The panel is centred in the 1024x768 design space that the matrix scales.
		GUI.DrawTexture(new Rect((1024-gameOverwt)/2,(768-gameOverht)/2,gameOverwt,gameOverht),overText,ScaleMode.StretchToFill ); // alert for gameover
		
		if(GUI.Button(new Rect((1024-gameOverwt)/2,(768-gameOverht)/2,gameOverwt,gameOverht),GUIContent.none,GUIStyle.none))
		{
		}
		}
		else
			PrintText(timertext,new Vector2(960,55),timerTextures);
		if(boatOut) // resets the score values if boatout
			if(GUI.Button(new Rect(0,600,300,150),ResetTexture,style))
			{
				score=0;
				gameOver=false;
				// Restarting the clock and zeroing score together begins a fresh round after the
				// boat is lost.
				timer=Time.time;
				gameObject.SendMessage("Reset",SendMessageOptions.DontRequireReceiver);
			}
		
		PrintText(score.ToString(),new Vector2(120,55),scoreTextures);
		
	}
	
	// Printing value onscreen
	// takes position and array of texture to display
	public virtual void PrintText(string str, Vector2 pos, Texture2D[] texture)
	{
		char[] digits = str.ToCharArray();
		Vector2 loc=pos;
		float textureX=0;
		float textureY=0;
		Rect eachNumber;
		
		// Display each character of digits at specified position
		for(int i=0; i<=digits.Length-1; i++)
		{
			// Each character must be a digit 0-9 that indexes a texture; a minus sign from a
			// negative value makes int.Parse throw.
			int index = int.Parse(""+digits[i]);
			// Each digit is drawn above and to the left of loc, so pos marks its bottom-right
			// corner.
			textureX =  loc.x - texture[index].width*sizeScale;
			textureY =  loc.y - texture[index].height*sizeScale;
			
			eachNumber = new Rect(textureX,textureY,
					               texture[index].width*sizeScale,
					               texture[index].height*sizeScale);
					               
			GUI.DrawTexture(eachNumber, texture[index]);
			
			// Pad 
			loc.x += texture[index].width*sizeScale*0.85f;
		}
		
	}
}
