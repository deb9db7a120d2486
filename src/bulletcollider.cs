/*
 * Records which target a bullet struck by setting one of two static ints to 1, then destroys the
 * bullet on any collision.
 */
using UnityEngine;

public class bulletcollider : MonoBehaviour {
	public static int triger;
	public static int triger2;
	
	
	// Use this for initialization
	void Start ()  
	{
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		// Every live bullet clears both flags each frame, so a hit stays readable only until the
		// next Update; Destroy with 3 removes the bullet after three seconds.
		triger=0;
			triger2=0;
	Destroy (gameObject,3);
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "Marine_Troop_rifle")
		{
			triger2=1;
		}
		
		else if(collision.gameObject.name == "enemy21")
			
		{
			triger=1;
			
		}
		else if(collision.gameObject.name == "LandMine")
			
		{
			Debug.Log ("Collided with mine");
			
		}
		
		else if(collision.gameObject.name == "Marine_Troop_rifle 1")
			
		{
			triger=1;
			
		}
		else if(collision.gameObject.name == "Marine_Troop_rifle 2")
			
		{
			triger=1;
			
		}
		
		
		else if(collision.gameObject.name == "Marine_Troop_gun")
			
		{
			triger=1;
			
		}
		
		Destroy(gameObject);
	}
}
