/*
 * Main menu that shows the cursor, keeps the screen awake and quits on Escape. Each GUI frame it
 * draws a logo and a row of three image buttons below the screen centre. The start button loads
 * scene 2, the level-select button loads scene 1, and the third button opens a store search URL. A
 * credit line is drawn at the bottom left.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
    public virtual void Start()
    {
        Screen.showCursor = true;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    public virtual void OnGUI()
    {
        // The area is 820 wide, so offsetting it by half that (410) centres it horizontally; the
        // logo's top sits 250 pixels above centre.
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 410, (Screen.height / 2) - 250, 820, Screen.height));
        GUILayout.Box(logo, blankStyle, new GUILayoutOption[0]);
        GUILayout.EndArea();
        // The buttons are 150 wide with 20-pixel gaps (x offsets -250, -80, +90). Their text is
        // empty, so how they look comes from the style alone.
        var startPressed = GUI.Button(new Rect((Screen.width / 2) - 250, (Screen.height / 2) + 150, 150, 60), string.Empty, startStyle);
        var levelSelectPressed = GUI.Button(new Rect((Screen.width / 2) - 80, (Screen.height / 2) + 150, 150, 60), string.Empty, levelSelectStyle);
        var morePressed = GUI.Button(new Rect((Screen.width / 2) + 90, (Screen.height / 2) + 150, 150, 60), string.Empty, moreStyle);
        // All presses are read before any is acted on, so every button is still drawn this frame
        // before a scene load is requested.
        if (startPressed)
        {
            Application.LoadLevel(2);
        }

        if (levelSelectPressed)
        {
            Application.LoadLevel(1);
        }

        if (morePressed)
        {
            var url = "market://search?q=pub:Example+Studio";
            Application.OpenURL(url);
        }

        // The result is ignored, so this works as a label drawn in the blank style.
        GUI.Button(new Rect(0f, Screen.height - 25, 250f, 50f), "Created by Sample Developer", blankStyle);
    }

    public Texture logo;
    public GUIStyle blankStyle;
    public GUIStyle levelSelectStyle;
    public GUIStyle startStyle;
    public GUIStyle moreStyle;
    public GUIStyle storeStyle;
}
