/*
 * Draws a credit label near the top-left corner, positioned and sized as fractions of the screen
 * width and height.
 */
using UnityEngine;

public class DevelopedBy : MonoBehaviour
{
    public GUIStyle BorderGUI;
    public float RRect1 = 22f;
    public float RRect2 = 38.37f;
    public float RRect3 = 6f;
    public float RRect4 = 14.4f;
    public void OnGUI()
    {
        GUI.Label(new Rect(Screen.width / RRect1, Screen.height / RRect2, Screen.width / RRect3, Screen.height / RRect4), "Developed by Zenrorex Dalrara", BorderGUI);
    }

}
