using UnityEngine;

public class loadgame : MonoBehaviour {
	public GameObject g;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	
	{
		// Moves g 0.1 units per frame, so its speed depends on frame rate.
		g.transform.position += Vector3.right * 0.1f;
	}
}
