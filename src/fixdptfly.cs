using UnityEngine;

/// <summary>
/// Walks its soldier forward while enabled. enemytroop5 and enemytroop6 turn it off once the player
/// comes near or they die.
/// </summary>
public class fixdptfly : MonoBehaviour {
	public float speed = 1.0f;

	// Update is called once per frame
	void Update () {
		transform.position += transform.TransformDirection (Vector3.forward) * speed * Time.deltaTime;
	}
}
