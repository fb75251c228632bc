/*
 * Return-to-start button like MenuPageA, but it restores DeerCount.numAnimal before loading
 * "StartScreen".
 */
using UnityEngine;

public class MenuPageE : MonoBehaviour
{
	public AudioClip clickQuit2;
	public GUITexture unclicked;
	public GUITexture clicked;

	// Use this for initialization
	void Start()
	{
		
		clicked.enabled = false;
		unclicked.enabled = true;
	}
	
	
	
	public void OnMouseDown()
	{
		unclicked.enabled = false;
		clicked.enabled = true;
		AudioSource.PlayClipAtPoint(clickQuit2, this.transform.position);
        // This value must match DeerCount's initializer of 57, because static state is kept across
        // scene loads.
        DeerCount.numAnimal = 57;
		Application.LoadLevel("StartScreen");

	}
}
