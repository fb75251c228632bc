/*
 * Clicking this object hides the about texture if it is showing. This class never shows it again.
 */
using UnityEngine;

public class aboutQuit : MonoBehaviour {

	public GUITexture about;
	
	// Use this for initialization
	void Start () {

	
	}
	
	

	void OnMouseDown()
	{
		
		if (about.enabled)
		{
			about.enabled =false;
		}
	}
}
