/*
 * Returns to "StartScreen" on click after swapping textures and playing a sound. It also resets
 * the static AllAnimalCount.AllAnimalnum counter to 0.
 */
using UnityEngine;

public class MenuPageA : MonoBehaviour
{
    public AudioClip clickQuit1;
    public GUITexture clicked;
    public GUITexture unclicked;

    // Use this for initialization
    void Start()
    {

        clicked.enabled = false;
        unclicked.enabled = true;
    }

   

    public void OnMouseDown()
    {
        clicked.enabled = true;
        unclicked.enabled = false;
        AudioSource.PlayClipAtPoint(clickQuit1, this.transform.position);
        // The counter is static and survives the scene load, so without this reset the label would
        // keep showing the old total.
        AllAnimalCount.AllAnimalnum=0;
        Application.LoadLevel("StartScreen");

    }
}
