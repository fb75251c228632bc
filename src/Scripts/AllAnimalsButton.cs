/*
 * Menu button that swaps to its clicked texture, plays a click sound, shows a loading texture and
 * then loads the "AllAnimals" scene.
 */
using UnityEngine;

public class AllAnimalsButton : MonoBehaviour {
	
	public GUITexture _loading;
	public AudioClip clickAll;
	public GUITexture unclicked;
	public GUITexture clicked ;
	
	
	// Use this for initialization
	void Start () {
	
	// Only the unclicked texture is visible until a press.
	_loading.enabled = false;
	clicked.enabled = false;
	unclicked.enabled = true;
		
	}
	
	public void OnMouseDown(){
	
	unclicked.enabled = false;
	clicked.enabled =true;
	AudioSource.PlayClipAtPoint(clickAll, this.transform.position);
		_loading.enabled = true;
	Application.LoadLevel("AllAnimals");
	}
	
}
