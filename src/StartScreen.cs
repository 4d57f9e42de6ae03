/*
 * Title screen drawn in a 1024 by 600 layout; a tap anywhere sets isLoading, hides tap2play and
 * loads SoccerRoll.
 */
using System;
using UnityEngine;
[Serializable]
public class StartScreen : MonoBehaviour
{
    public StartScreen()
    {
    }
    public virtual void Start()
    {
        isLoading = false;
        tap2play = GameObject.Find("tap2play");
        // Requires an object named tap2play in the scene, since Find otherwise returns null.
        tap2play.renderer.active = true;
        // Time.timeScale carries across scene loads, so normal speed is restored here.
        Time.timeScale = 1;
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        // Stretches 1024 by 600 layout units to the real screen; at 2048 by 1200 each unit spans
        // two pixels.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / 1024, 1f * Screen.height / 600, 1));
        GUI.DrawTexture(new Rect(40, 60, 260, 150), logo);
        GUI.DrawTexture(new Rect(56, 460, 920f, 127), instructions);
        // An invisible button covering the whole layout makes any tap start the game.
        if (GUI.Button(new Rect(0, 0, 1024f, 600), GUIContent.none, GUIStyle.none))
        {
            print("PLAY");
            isLoading = true;
            tap2play.renderer.active = false;
            Application.LoadLevel("SoccerRoll");
        }
        if (isLoading)
        {
            GUI.DrawTexture(new Rect(885f, 425f, 123f, 17f), loading);
        }
    }
    public virtual void Main()
    {
    }
    public Texture2D logo;
    public Texture2D loading;
    public Texture2D instructions;
    private GameObject tap2play;
    public bool isLoading;
}
