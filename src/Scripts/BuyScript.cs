/*
 * Draws a "BUY" button sized as fractions of the screen. When it is pressed, it asks the
 * AppstoreHandler singleton to open the store page for m_appID_Android.
 */
using UnityEngine;

public class BuyScript : MonoBehaviour
{
    public string m_appID_Android = "com.example.app";
    public float RRect1 = 2.4f;
    public float RRect2 = 2.17f;
    public float RRect3 = 6f;
    public float RRect4 = 14.4f;
    public void OnGUI()
    {
        Rect r = new Rect(Screen.width / RRect1, Screen.height / RRect2, Screen.width / RRect3, Screen.height / RRect4);
        // GUI.Button returns true only on the GUI pass where the click completes, so the store
        // opens once per click.
        if (GUI.Button(r, "BUY"))
        {
            Singleton<AppstoreHandler>.Instance.openAppInStore(m_appID_Android);

        }
    }
}
