/*
 * Button that switches to its pressed texture, plays a click sound and quits the application.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {

	public AudioClip click;
	public GUITexture unclicked;
	public GUITexture clicked;
	
	// Use this for initialization
	void Start () {
		
		clicked.enabled = false;
		unclicked.enabled = true;
	}
	

	
	public void OnMouseDown(){
		unclicked.enabled = false;
		clicked.enabled = true;
		AudioSource.PlayClipAtPoint(click, this.transform.position);
		// Application.Quit is ignored in the editor, where only the sound and texture swap happen.
		Application.Quit();
	}
}
