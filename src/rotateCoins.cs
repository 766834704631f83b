/*
 * Pulses the object's size with two self-scheduling tweens and, unless scaleInOut is set, also
 * spins it each frame.
 */
using UnityEngine;

public class rotateCoins : MonoBehaviour {
	float speed;
	public bool scaleInOut;
	
	float scaleTime;
	float scaleValue;
	// Use this for initialization
	void Start () {
		scaleTime=0.7f;
		scaleValue=transform.localScale.x;
		// The integer overload excludes the upper bound, so speed is 2 or 3 degrees per frame.
		speed= Random.Range(2, 4);
		scaleOut();
	}
	
	// Update is called once per frame
	void Update () {
		if(!scaleInOut) {
			transform.Rotate(new Vector3 (0, -speed, 0 ));
		}
	}
	
	void scaleIn(){
		// scaleIn and scaleOut call each other every 0.7 seconds, growing x and y from, say, 1 to
		// 1.1 and back.
		Invoke("scaleOut",scaleTime);
		iTween.ScaleTo(gameObject, iTween.Hash("x", (scaleValue + 0.1f), "y",(scaleValue + 0.1f), "time", scaleTime, "islocal",true,"easetype",iTween.EaseType.linear));
	}
	void scaleOut(){
		Invoke("scaleIn",scaleTime);
		iTween.ScaleTo(gameObject, iTween.Hash("x", scaleValue, "y", scaleValue, "time", scaleTime, "islocal",true,"easetype",iTween.EaseType.linear));
	}
	
}
