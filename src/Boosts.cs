/*
 * Draws one menu image over a fixed 1024x768 layout, with invisible buttons on regions of that
 * image; back, rolls and world each switch control to another component on the same object. Start
 * turns off the other screen components so that only this one draws at first.
 */
using UnityEngine;

[System.Serializable]
public class Boosts : MonoBehaviour
{
    public Texture2D boostsScreen;

    /// <summary>
    /// The rectangles are in 1024x768 layout units and all sit in the bottom strip at y 672.
    /// </summary>
    private Rect back = new Rect(30, 672, 199, 68);
    private Rect rolls = new Rect(258, 672, 175, 68);
    private Rect world = new Rect(462, 672, 202, 68);
    private Rect boosts = new Rect(691, 672, 204, 68);
    private Rect fb = new Rect(924, 672, 62, 68);

    public void Start()
    {
        // SleepTimeout.NeverSleep keeps the screen from dimming while this menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        GetComponent<GameStart>().enabled = false;
        GetComponent<LeaderBoard>().enabled = false;
        GetComponent<Stats>().enabled = false;
        GetComponent<Setting>().enabled = false;
        GetComponent<Shop>().enabled = false;
        GetComponent<World>().enabled = false;
    }

    public void OnGUI()
    {
        // Scales the layout to the real screen; on 2048x1536 the scale is 2, so back's x of 30
        // draws at 60. The 1f makes the division use floats, because 800/1024 in integers would
        // give 0.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,
            new Vector3(1f*Screen.width / 1024, 1f*Screen.height / 768, 1));

        GUI.DrawTexture(new Rect(0, 0, 1024, 768), boostsScreen, ScaleMode.StretchToFill);

        // No content and no style make the button invisible, so only the drawn image shows where
        // to click.
        if (GUI.Button(back, GUIContent.none, GUIStyle.none))
        {
            enabled = false;
            GetComponent<GameStart>().enabled = true;
        }
        if (GUI.Button(world, GUIContent.none, GUIStyle.none))
        {
            enabled = false;
            GetComponent<World>().enabled = true;
        }
        if (GUI.Button(rolls, GUIContent.none, GUIStyle.none))
        {
            enabled = false;
            GetComponent<Shop>().enabled = true;
        }
    }
}
