using UnityEngine;

public class enemybulletcollider : MonoBehaviour {
	public static int triger;
	private float timer;
	// Use this for initialization
	void Start ()  
	{
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		// The timer removes this bullet 3 seconds after spawn, whether or not it hit anything.
		timer+=Time.deltaTime;
		if(timer>3)
		{
			Destroy (gameObject);
		}
	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "FPSController")
		{
			// The bullet is not destroyed on impact, and nothing here resets triger.
			triger=1;
			Debug.Log("reached");
		}
		
	}
}
