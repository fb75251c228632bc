/*
 * Pause toggle driven by clicking this object instead of pressing a key. Each click plays a sound
 * and flips pause. It then freezes or restores time, listener volume, the pause texture and the
 * Player and M24_Gun scripts. Unlike PlayerPause, it leaves the STAG animation untouched.
 */
using UnityEngine;

public class PlayerPauseAll : MonoBehaviour
{
	
	public bool pause;
	public GUITexture pauseGUI;
    public AudioClip clickPause;
	
	void Start ()
	{
		pauseGUI.enabled = false;
	}
	
	/// <summary>
	/// OnMouseDown needs a collider on this object. It is still delivered while timeScale is 0,
	/// which lets a second click unpause.
	/// </summary>
	void OnMouseDown()
	{
        AudioSource.PlayClipAtPoint(clickPause, this.transform.position);
		if (pause)
			pause = false;	
		else
			pause = true;
		
		if (pause)
		{
            AudioSource.PlayClipAtPoint(clickPause, this.transform.position);
			Time.timeScale = 0;
			pauseGUI.enabled = true;
			AudioListener.volume = 0;
            // Active objects named Player (with motor, gun handling and input controller) and
            // M24_Gun must exist, or GetComponent is called on null and throws.
            GameObject.Find("Player").GetComponent<CharacterMotor>().enabled = false;
            GameObject.Find("Player").GetComponent<GunHanddle>().enabled = false;
            GameObject.Find("M24_Gun").GetComponent<Gun>().enabled = false;
            GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
            
						
		}
		else
		{
            AudioSource.PlayClipAtPoint(clickPause, this.transform.position);
			Time.timeScale = 1;
			pauseGUI.enabled = false;
			AudioListener.volume = 1;
            GameObject.Find("Player").GetComponent<CharacterMotor>().enabled = true;
            GameObject.Find("Player").GetComponent<GunHanddle>().enabled = true;
            GameObject.Find("M24_Gun").GetComponent<Gun>().enabled = true;
            GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;
		}
	}
}
