using UnityEngine;

public class DeerDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Runs every frame, but the first call's 15 second timer fires first.
		Destroy (gameObject, 15.0f);
	}
}
