using UnityEngine;

/// <summary>
/// Holds no fields and does nothing at start or each frame.
/// </summary>
public class enemyscript4 : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
