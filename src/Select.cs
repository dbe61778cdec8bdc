/*
 * Level-select screen that keeps the screen awake and quits on Escape. Each GUI frame it draws a
 * grid of numbered level buttons and a store button. Pressing button N loads scene N+1, so level 1
 * is scene 2, the same scene the main menu's start button opens.
 */
using System;
using UnityEngine;

[Serializable]
public class Select : MonoBehaviour
{
    public virtual void Start() => Screen.sleepTimeout = SleepTimeout.NeverSleep;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    public virtual void OnGUI()
    {
        // This replaces the skin's default button style, so the numbered buttons below use it.
        GUI.skin.button = style;
        const int columns = 5;
        const int rows = 3;
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 250, (Screen.height / 2) - 200, 500, 400));
        var level = 0;
        for (var i = 0; i < rows; i++)
        {
            for (var j = 0; j < columns; j++)
            {
                // The 5x3 grid has 15 cells but only 14 levels are offered, so the last cell is
                // skipped.
                if (level >= 14)
                {
                    break;
                }

                level++;
                // Positions are relative to the area: cells sit on a 100-pixel pitch and are 75
                // square, so level 14 lands at (300, 200).
                if (GUI.Button(new Rect(j * 100, i * 100, 75, 75), level.ToString()))
                {
                    Application.LoadLevel(level + 1);
                }
            }
        }
        GUILayout.EndArea();
        if (GUI.Button(new Rect((Screen.width / 2) - 200, (Screen.height / 2) + 90, 150, 60), string.Empty, moreStyle))
        {
            var url = "market://search?q=pub:Example+Studio";
            Application.OpenURL(url);
        }
    }

    public GUIStyle style;
    public GUIStyle style2;
    public GUIStyle moreStyle;
    public GUIStyle storeStyle;
}
