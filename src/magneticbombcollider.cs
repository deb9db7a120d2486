using UnityEngine;

public class magneticbombcollider : MonoBehaviour {
	public static int triger2;
	public static int startdiffuse2;
	// Use this for initialization
	void Start () {
		triger2 = 0;
		startdiffuse2 = 0;
	}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Runs every physics step while a collider stays inside. Any collider other than the player
	/// resets startdiffuse2.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			triger2 = 1;
			Debug.Log ("reached");
			startdiffuse2 = 1;
		}
		else
		{
			startdiffuse2 = 0;
		}
	}
}
