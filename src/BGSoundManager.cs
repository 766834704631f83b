using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class BGSoundManager : MonoBehaviour {

	static BGSoundManager _instance;
	/// <summary>
	/// Finds the first BGSoundManager in the loaded scenes on first use; returns null when none exists.
	/// </summary>
	public static BGSoundManager Instance{
		get
		{
			if(_instance==null){ _instance= FindObjectOfType (typeof(BGSoundManager)) as BGSoundManager;}
			return _instance;
		}
	}
	/// <summary>
	/// Muting silences the music at once and unmuting brings it back where it is.
	/// </summary>
	public bool IsMute{
		get { return GetComponent<AudioSource>().mute; }
		set { GetComponent<AudioSource>().mute = value; }
	}
	void Awake(){
		DontDestroyOnLoad(gameObject);
	}
	/// <summary>
	/// The clip loops as the background music in place of the one before.
	/// </summary>
	public void PlayAudioClip(AudioClip clip){
		AudioSource source = GetComponent<AudioSource>();
		source.clip = clip;
		source.loop = true;
		source.Play();
	}
}
