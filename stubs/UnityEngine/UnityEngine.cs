// A stand-in for the Unity engine, with no renderer, window or device: the members that the scripts
// call, and static state that example/ and the tests set each frame and read back.
using System;

namespace UnityEngine
{
    // Start, Update and OnGUI are not declared here: the engine calls them by name.
    public class MonoBehaviour
    {
        public Transform transform = new();
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x;
        public float y = y;
        public float z = z;
    }

    public struct Rect(float x, float y, float width, float height)
    {
        public float x = x;
        public float y = y;
        public float width = width;
        public float height = height;
    }

    public static class Mathf
    {
        public static float PingPong(float t, float length)
        {
            var cycle = t - (float)Math.Floor(t / (length * 2)) * length * 2;
            return length - Math.Abs(cycle - length);
        }
    }

    public static class Time
    {
        public static float time;
    }

    public static class Screen
    {
        public static int width;
        public static int height;
        public static bool showCursor;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The click is in pixels from the top left.
        public static KeyCode key;
        public static Vector3? click;

        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string openedURL;
        public static bool quitCalled;

        public static void LoadLevel(int index) => loadedLevel = index;

        public static void OpenURL(string url) => openedURL = url;

        public static void Quit() => quitCalled = true;
    }

    public class Texture;

    public class GUIStyle;

    public class GUILayoutOption;

    public class GUISkin
    {
        public GUIStyle button;
    }

    public static class GUI
    {
        public static GUISkin skin = new();
        // Button rects are relative to the open GUILayout area.
        internal static Rect area;

        public static bool Button(Rect position, string text) => Button(position, text, skin.button);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var left = area.x + position.x;
            var top = area.y + position.y;
            return Input.click is Vector3 click && click.x >= left && click.x < left + position.width
                && click.y >= top && click.y < top + position.height;
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) => GUI.area = screenRect;

        public static void EndArea() => GUI.area = default;

        public static void Box(Texture image, GUIStyle style, GUILayoutOption[] options)
        {
        }
    }
}
