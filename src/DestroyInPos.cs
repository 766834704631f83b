using UnityEngine;

public class DestroyInPos : MonoBehaviour {
	

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame; the object goes once it reaches world y 15 or higher.
		if(this.transform.position.y >= 15)
			Destroy(this.gameObject);
	}
}
