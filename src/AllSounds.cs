/*
 * Holds the game's background and other audio clip arrays on one object that persists across scene
 * loads and is looked up on first use.
 */
using UnityEngine;

public class AllSounds : MonoBehaviour {


	public AudioClip[] BGSounds;
	public AudioClip[] OtherSounds;
	static AllSounds _instance;
	public static AllSounds  Instance{
		get
		{
			if(_instance==null){ _instance= FindObjectOfType (typeof(AllSounds)) as AllSounds;}
			return _instance;					
		}	
	}
	void Awake(){
		DontDestroyOnLoad(gameObject);
	}
}
