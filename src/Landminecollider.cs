using UnityEngine;

public class Landminecollider : MonoBehaviour {
	public static int triger;
	public static int startdiffuse;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both static flags are set on contact and nothing here clears them back to 0.
	/// </summary>
	void OnCollisionEnter(Collision other){
		if(other.gameObject.name == "FPSController"){
			triger=1;
			Debug.Log ("reached");
			startdiffuse=1;
		}
	}
}
