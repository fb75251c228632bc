/*
 * Destroys each object tagged "Animal" that enters this trigger and counts it per instance. At 54,
 * it shows the win texture and loads "StartScreen".
 */
using UnityEngine;

public class Countdownanimal : MonoBehaviour
{
    public GUITexture winGUI;
    public int numAnimal;
    void Start()
    {
        winGUI.enabled = false;
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Animal")
        {
            Destroy(other.gameObject);
            numAnimal = numAnimal + 1;
            // Because this is an equality check, it fires only at the moment the count reaches 54.
            if (numAnimal == 54)
            {
                winGUI.enabled = true;
                Application.LoadLevel("StartScreen");
            }

        }


    }
}
