/*
 * Draws a screen-relative "Animals:" label on each GUI pass from the static AllAnimalnum counter,
 * which keeps its value across scene loads. The win texture starts hidden.
 */
using UnityEngine;

public class AllAnimalCount : MonoBehaviour {
	
	
	public GUIStyle BarGUI;
	public GUIStyle BorderGUI;
	
	public float X;
	public float Y;
	public GUITexture winGUI;
    public float RRect1 = 1.28f;
    public float RRect2 = 38.37f;
    public float RRect3 = 10f;
    public float RRect4 = 10f;
    public static int AllAnimalnum = 0;
    // Use this for initialization
	public void Start () {
		winGUI.enabled = false;
	}
	
    public void OnGUI()
    {
        // Each RRect value divides the screen size. On a 1280x720 screen, RRect1 1.28 puts the
        // label at x 1000 and RRect3 10 makes it 128 wide.
        GUI.Label(new Rect(Screen.width / RRect1, Screen.height / RRect2, Screen.width / RRect3, Screen.height / RRect4), "Animals: " + AllAnimalnum, BorderGUI);
    }
    
    public void OnTriggerEnter(Collider other)
    {
       
    }
}
