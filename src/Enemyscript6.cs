using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start reads the AudioSource with GetComponent, so this attribute makes sure one is attached.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class Enemyscript6 : MonoBehaviour {

	public float distance7 ;
	public 	Transform enemy7;
	public 	Rigidbody bullet7 ;//bullet
	public 	Transform bulletpostion7 ;
	public 	Rigidbody bulClone7 ; //oneclone
	public Slider healthBarSlider;

	public 	 Texture2D healthenemy17 ; // complete healthbar texture
	public static float width_health27= 210f ;  // initial length of health bar
	public AudioClip impact7;
	public ParticleEmitter blood7; //Blood particle
	
	public ParticleEmitter blooddrops7;// Bloodsplatter particle
	private AudioSource src;       // AudioSource for Impact sound fx
	
	private float timer; // timer for bullet firing times
	private int bultime; // to track how many bullets hit
	public static bool killed = false;
	
	void Start ()
	{


		
		healthBarSlider.gameObject.SetActive(false);//disable the virtual healthbar slider at start

		src = GetComponent<AudioSource>();
		src.clip = impact7;
		timer = 0.00f;
		bultime = 0;

		killed = false; 
	}
	
	void Update(){
		//increase timer by deltatime
		timer += Time.deltaTime;
		//this shows the distance between enemy & player
		//this is important in the logic
		
		int bulletSpeed =150;
		distance7 = Vector3.Distance (enemy7.position, transform.position);
		
		
		
		// The trigger is 0 when idle, 1 when a hit is pending and 2 after death. Aiming and firing
		// only happen at 0 while alive.
		if (Fire.enemy6_triger == 0 && killed == false) //not hit and still alive
		{
			blood7.emit = false;
			blooddrops7.emit = false;
			//Check impact distance. Under 50 it will rotate towards the player and face the player
			
			if (distance7 < 50 &&  distance7 > 40)   
			{
				transform.LookAt(enemy7);
			}
			//When it is at distance of 40 then it will chase the player
			if (distance7 < 40 &&  distance7 > 2)
			{
				transform.LookAt(enemy7);
				//Does a firing animation here
				GetComponent<Animation>().Play("Fire_standing");
				
				//making delay between bullets
				if (timer > 1.00f) 
				{
					src.enabled = true;
					src.Play();
					
					
					//instantiate clone copies of bullets and point forwards
					bulClone7 = Instantiate(bullet7,bulletpostion7.position, bulletpostion7.rotation) as Rigidbody;
					// The bullet flies along the enemy's forward direction at 150 units per
					// second.
					bulClone7.velocity= transform.TransformDirection(Vector3.forward * bulletSpeed);
					
					timer =0.00f;//Create the delay here
				}
			}
			
		}
		
		
		
		
		
		//when it hits
		if(Fire.enemy6_triger  == 1 && killed == false)
		{	
			
			
			// Only runs when the trigger is 1, so each hit adds exactly 1. The trigger is then
			// cleared so the hit is not counted again.
			bultime += Fire.enemy6_triger;
			Debug.Log (bultime);
			Fire.enemy6_triger = 0;
			    // The value is static and shared by all instances. Starting from 210, three hits
			    // give 180, 150 and 120.
			    width_health27 -= 30f;  // for just 3 hits

			blooddrops7.emit = enabled;
			blood7.emit = enabled;
			
			
		}
		
		//dies after third hit is made
		if (bultime == 3)
		{
			blooddrops7.emit = enabled;
			blood7.emit = enabled;  
			
			
			GetComponent<Animation>().Play("Die_knocked_backward");//knocked backward
			bultime = 0;//reset bultime
           	// Death takes off a further 30 after the third hit, so the value goes from 120 to 90.
           	width_health27 -= 30f;  // for just 3 hits
			killed = true;//this is needed for it not to change, it seemed bad. 
			//Call on Game Manager for death count.
			Fire.enemy6_triger = 2;//trying to find a way to stop these from running
			// The tag changes to "Dead" once, on the frame of the third hit.
			gameObject.tag = "Dead";//done because some down boxes arent counting
			
			blooddrops7.emit = false;
			blood7.emit = false;
		}
		
	}//end of update
}
