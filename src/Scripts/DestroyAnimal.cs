/*
 * Destroys any object tagged "Animal" that enters this object's trigger.
 */
using UnityEngine;

public class DestroyAnimal : MonoBehaviour {
	
	public void OnTriggerEnter (Collider other) 
    {
       if (other.tag == "Animal")
       {
           Destroy(other.gameObject);
       }
	}
}
