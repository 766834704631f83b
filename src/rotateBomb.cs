using UnityEngine;

public class rotateBomb : MonoBehaviour {
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
		// Adds 3 degrees per axis every frame, so spin speed follows frame rate.
		transform.Rotate(new Vector3 (3, 3, 3));
	}
}
