/*
 * Keeps ProfilePopup alive across scene loads, then after three seconds loads the scene named in
 * GoMenu.
 */
using UnityEngine;

public class IntegerLogo : MonoBehaviour {

	public GameObject GoogleLogo;
	public GameObject ProfilePopup;
	// Use this for initialization
	void Start () {
		GameObject.DontDestroyOnLoad(ProfilePopup);
		Invoke("ShowGoogle",3f);
	}
	
	void ShowGoogle(){
		
		GoMenu();
	}
	
	void GoMenu(){
		Application.LoadLevel("gameConfigsDllJar");
	}
}
