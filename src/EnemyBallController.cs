/*
 * Moves the ball forward during its single-player turn, destroys it at the left collider, and
 * toggles its Rigidbody between physics and kinematic on named triggers.
 */
using UnityEngine;

public class EnemyBallController : MonoBehaviour {

	public bool Is_Turn;
	public bool Is_PlayerMove;
	public int Player_Speed;

	void Awake () {
	}
	

	void Start ()   {

		Player_Speed = 3;
		Is_PlayerMove = true;
			}
	

	void OnTriggerEnter (Collider Obj)   {
		
		if(Obj.gameObject.name == "Collider_Left")  {
			
			Destroy(gameObject);
			
		}
		
		if(Obj.gameObject.name == "Ball_Fall" && Menu.IsSinglePlayer)  {
			
			this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
			
		}
		
		if(Obj.gameObject.name == "Stripe2" || Obj.gameObject.name == "Stripe1") {
			
			this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			
		}
	}
	
	
	void Update ()  {
		
		if(Is_PlayerMove && Is_Turn && Menu.IsSinglePlayer)  {
			
			// Scaling by frame time gives a steady 3 units per second along local forward,
			// independent of frame rate.
			transform.Translate (Vector3.forward * Time.deltaTime  * Player_Speed);
			
		}



}
}
