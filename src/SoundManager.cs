using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour {

	public bool IsMute;
	static SoundManager _instance;
	/// <summary>
	/// Finds the first SoundManager in the loaded scenes on first use; returns null when none exists.
	/// </summary>
	public static SoundManager Instance{
		get
		{
			if(_instance==null){ _instance= FindObjectOfType (typeof(SoundManager)) as SoundManager;}
			return _instance;
		}
	}
	void Awake(){
		DontDestroyOnLoad(gameObject);
	}
	/// <summary>
	/// Plays the clip once over whatever is playing; nothing plays while muted.
	/// </summary>
	public void PlayAudioClip(AudioClip clip){
		if(!IsMute)
			GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
