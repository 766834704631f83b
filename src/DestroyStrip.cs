/*
 * Destroys any object that enters this trigger or collides with it, after logging the collider or
 * collision.
 */
using UnityEngine;

public class DestroyStrip : MonoBehaviour 
{
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider col)
	{
		Debug.Log (col);
		Destroy (col.gameObject);
	}

	void OnCollisionEnter(Collision col)
	{
		Debug.Log (col);
		Destroy (col.gameObject);
	}

}
