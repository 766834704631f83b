using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour {

	public static bool RestrictTap;

	/// <summary>
	/// Lifts RestrictTap after the given seconds; with helpDone the help counts as seen, so later
	/// single-player runs start unrestricted.
	/// </summary>
	public void waitRestriction(float seconds, bool helpDone){
		StartCoroutine(liftRestriction(seconds, helpDone));
	}
	IEnumerator liftRestriction(float seconds, bool helpDone){
		yield return new WaitForSeconds(seconds);
		RestrictTap=false;
		if(helpDone)
			PlayerPrefs.SetInt("IsHelpDone",1);
	}
}
