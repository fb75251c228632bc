/*
 * Shows a danger warning on entering a "Danger" trigger and hides it when any trigger is exited.
 * Entering a "death" trigger instead shows game over and loads "StartScreen".
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
    public GUITexture dangerGUI;
    public GUITexture gameOverGUI;
	// Use this for initialization
	void Start ()
    {
       dangerGUI.enabled = false;
       gameOverGUI.enabled = false;
	}
	
	public void OnTriggerEnter (Collider other) 
    {
       if (other.tag == "Danger")
       {
           dangerGUI.enabled = true;
           
        }
        else
        if (other.tag == "death")
        {

            gameOverGUI.enabled = true;
            // The warning is hidden first, so only the game-over texture is showing while the
            // start scene loads.
            dangerGUI.enabled = false;
            Application.LoadLevel("StartScreen");
        }
	}

    public void OnTriggerExit(Collider other )
    {
        dangerGUI.enabled = false;
        
    }

}
