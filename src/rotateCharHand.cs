/*
 * Swings the object back and forth around charAngle by angleChange. rotateHand1 and rotateHand2
 * each schedule the other after time seconds and tween the local rotation with iTween.
 */
using UnityEngine;

public class rotateCharHand : MonoBehaviour {
	public bool isLeft;
	public float charAngle;
	public float angleChange =50;
	public string str;
	float time=0.5f;
	// Use this for initialization
	void Start () {
		Debug.Log ("---- charAngle::"+charAngle);
		// Left-side objects wait one step before the first swing, so they start out of phase with
		// the others.
		if(isLeft) Invoke("rotateHand1",time);
		else rotateHand1();
	}
	
	public void rotateHand1(){
		Invoke("rotateHand2",time);
		// str is the iTween key for the rotated value. With charAngle 0 and angleChange 50, this
		// targets 50 and rotateHand2 targets -50.
		if(isLeft) iTween.RotateTo(gameObject, iTween.Hash(str, (charAngle + angleChange), "time", time, "islocal",true,"easetype",iTween.EaseType.linear));
        else iTween.RotateTo(gameObject, iTween.Hash(str, (charAngle + angleChange), "time", time, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	
	public void rotateHand2(){
		Invoke("rotateHand1",time);
		if(isLeft) iTween.RotateTo(gameObject, iTween.Hash(str, (charAngle - angleChange), "time",  time, "islocal", true, "easetype", iTween.EaseType.linear));
        else iTween.RotateTo(gameObject, iTween.Hash(str, (charAngle - angleChange), "time", time, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	// Update is called once per frame
	void Update () {
		
	}
}
