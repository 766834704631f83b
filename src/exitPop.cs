/*
 * Keeps its object alive across scene loads but starts it hidden.
 */
using UnityEngine;

public class exitPop : MonoBehaviour {

	void Awake () {
		Debug.Log ("--- exitPop Awake----");
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}
	
	void Start () {
	
	}

	void Update () {
	}
}
