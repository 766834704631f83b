/*
 * Destroys its game object two seconds after it starts.
 */
using UnityEngine;

public class DestroyInSec : MonoBehaviour {
	

	void Start() {
		Destroy (gameObject, 2);
	}

	void Update() {

	}
}
