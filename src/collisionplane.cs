using UnityEngine;

public class collisionplane : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// Pixel values are used as world units. Integer division at 1920x1080 gives (960, 540, 0).
		transform.position = new Vector2 (Screen.width / 2, Screen.height / 2);
		
	}
	
	// Update is called once per frame
	void Update () {



}
}
