/*
 * Draws a "Trial" button near the top-left using screen-size fractions, and loads "TrialScreen"
 * while it is held.
 */
using UnityEngine;
public class TrialScript : MonoBehaviour
{

    public float RRect1 = 22f;
    public float RRect2 = 38.37f;
    public float RRect3 = 6f;
    public float RRect4 = 14.4f;
    public void OnGUI()
    {
        Rect r = new Rect(Screen.width / RRect1, Screen.height / RRect2, Screen.width / RRect3, Screen.height / RRect4);
        // RepeatButton reports true on every GUI pass while the button is held, not only on
        // release.
        if (GUI.RepeatButton(r, "Trial"))
        {
            Application.LoadLevel("TrialScreen");
        }
    }
}
