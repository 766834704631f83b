using UnityEngine;

public class PlayerCollision : MonoBehaviour {

	/// <summary>
	/// The round's score, shown by GameOver.
	/// </summary>
	public static int Score;
}
