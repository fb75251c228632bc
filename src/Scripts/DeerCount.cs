using UnityEngine;

/// <summary>
/// Draws a screen-relative "Deer:" label on each GUI pass from the static numAnimal counter. The
/// counter starts at 57 and is shared by all instances. This class never changes it, and MenuPageE
/// restores it to 57.
/// </summary>
public class DeerCount : MonoBehaviour
{
	
	
	public GUIStyle  BarGUI;
	public GUIStyle  BorderGUI;
	AS_BulletHiter _hiter = null; 
	public float X;
	public float Y;
	
	public GUITexture winGUI;
	public static int numAnimal = 57;

    public float RRect1 = 1.28f;
    public float RRect2 = 38.37f;
    public float RRect3 = 10f;
    public float RRect4 = 10f;
   
    
    // Use this for initialization
	public void Start () {
		winGUI.enabled = false;
	}
	
    public void OnGUI()
    {
        // With these fractions on 1280x720, the label sits at x 1000 and y about 18.8, and is 128
        // by 72.
        GUI.Label(new Rect(Screen.width / RRect1, Screen.height / RRect2, Screen.width / RRect3, Screen.height / RRect4), "Deer: " + numAnimal, BorderGUI);
    }
    
    public void OnTriggerEnter(Collider other)
    {
       
    }
}
