using UnityEngine;

public class cuttercollider : MonoBehaviour {
	public static int cutter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Sets the static cutter flag and removes the pickup when the FPSController touches it. The
	/// flag is never reset here.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.name=="FPSController")
		{
			cutter=1;
			Debug.Log("cutter equiped");
			Destroy(gameObject);
		}
	}
}
