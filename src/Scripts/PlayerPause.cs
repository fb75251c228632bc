/*
 * Toggles a game-wide pause each time Escape is released. Pausing stops scaled time, mutes the
 * audio listener and shows the pause texture. It also disables the STAG animation, the Player's
 * motor, gun handling and input controller, and the M24_Gun gun script. Unpausing re-enables each
 * of these.
 */
using UnityEngine;

public class PlayerPause : MonoBehaviour
{
	
	public bool pause;

	public GUITexture pauseGUI;
	
	void Start ()
	{
		pauseGUI.enabled = false;
	}
	void Update ()
	{

		// Update and input still run while timeScale is 0, so a second Escape release can resume
		// the game.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (pause)
				pause = false;	
			else
				pause = true;
			
			if (pause) {
				Time.timeScale = 0;
				pauseGUI.enabled = true;
				AudioListener.volume = 0;
                // GameObject.Find matches only active objects by exact name. Active objects named
                // STAG, Player and M24_Gun must exist, or GetComponent is called on null and
                // throws.
                GameObject.Find("STAG").GetComponent<Animation>().enabled = false;
                GameObject.Find("Player").GetComponent<CharacterMotor>().enabled = false;
                GameObject.Find("Player").GetComponent<GunHanddle>().enabled = false;
                GameObject.Find("M24_Gun").GetComponent<Gun>().enabled = false;
                GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
			}
			else {
				Time.timeScale = 1;
				pauseGUI.enabled = false;
				AudioListener.volume = 1;
                GameObject.Find("STAG").GetComponent<Animation>().enabled = true;
                GameObject.Find("Player").GetComponent<CharacterMotor>().enabled = true;
                GameObject.Find("Player").GetComponent<GunHanddle>().enabled = true;
                GameObject.Find("M24_Gun").GetComponent<Gun>().enabled = true;
                GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;
			}
		}
	}

}
