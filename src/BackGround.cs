/*
 * Scales the attached object to the main camera's view: on start it measures the visible world
 * width and height at the near clip plane, then derives the local scale.
 */
using UnityEngine;

public class BackGround : MonoBehaviour {

	public Vector3 LeftCorner;
	public Vector3 RightCorner;
	public Vector3 Height;
	public float ResWidth;
	public float ResHeight;
	void Start () 
	{
		LeftCorner = Camera.main.ViewportToWorldPoint (new Vector3(0,0,Camera.main.nearClipPlane));
		RightCorner = Camera.main.ViewportToWorldPoint (new Vector3(1,0,Camera.main.nearClipPlane));
		Height = Camera.main.ViewportToWorldPoint (new Vector3(1,1,Camera.main.nearClipPlane));
		ResWidth = (RightCorner - LeftCorner).magnitude;
		ResHeight = (Height - RightCorner).magnitude;
		Resize ();
	}
	
	void Update () 
	{
	}
	void Resize()
	{
		// For example, a visible width of 16 units gives an x scale of 2, and a height of 25 gives
		// a y scale of 2.
		transform.localScale = new Vector2 (ResWidth / 8, ResHeight / 12.5f);
		
		 print("ResWidth :" + ResWidth +"ResHeight:" + ResHeight);
	}

}
