using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enemy that faces the player, shoots when close and dies after three hits reported by Fire
/// through the static flag enemy11_triger.
/// </summary>
public class Enemyscript12 : MonoBehaviour {
public Slider healthBarSlider;
public float distance7 ;
public 	Transform enemy7;
public 	Rigidbody bullet7 ;//bullet
public 	Transform bulletpostion7 ;
public 	Rigidbody bulClone7 ; //oneclone

/// <summary>
/// Static, so one value is shared by every instance of this class. When true, Update shows the
/// health bar slider.
/// </summary>
public static bool enemy11_health;
public 	 Texture2D healthenemy17 ; // complete healthbar texture
public static float width_health27= 210f ;  // initial length of health bar
public AudioClip impact7;
public ParticleEmitter blood7; //Blood particle

public ParticleEmitter blooddrops7;// Bloodsplatter particle
private AudioSource src;       // AudioSource for Impact sound fx

private float timer; // timer for bullet firing times
private int bultime; // to track how many bullets hit
/// <summary>
/// Static, so one death stops firing and hit counting for every instance of this class.
/// </summary>
public static bool killed = false;
  
void Start ()
{
    healthBarSlider.gameObject.SetActive(false);

     src = GetComponent<AudioSource>();
    src.clip = impact7;
    timer = 0.00f;
    bultime = 0;
    enemy11_health = false;
    killed = false; 
}

void Update(){
    //increase timer by deltatime
    timer += Time.deltaTime;
    //this shows the distance between enemy & player
    //this is important in the logic

int bulletSpeed =150;
// Distance to the player. The comparisons below are strict, so exactly 40, 20 or 2 matches no
// band.
distance7 = Vector3.Distance (enemy7.position, transform.position);

 
   	// The trigger is 0 when idle, 1 when a hit is pending and 2 after death. Any value other than
   	// 0 stops aiming and firing.
   	if (Fire.enemy11_triger == 0 && killed == false) //not hit and still alive
        {
        blood7.emit = false;
        blooddrops7.emit = false;
                //Check impact distance. Under 40 it will rotate towards the player and face the player
                
             if (distance7 < 40 &&  distance7 > 20)   
                {
		     // Between 20 and 40 the enemy only turns to face the player and does not shoot.
		     transform.LookAt(enemy7);
                }
             //When it is at distance of 20 then it will chase the player
             if (distance7 < 20 &&  distance7 > 2)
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
			 // The bullet flies along the enemy's forward direction at 150 units per second, not
			 // along the muzzle's rotation.
			 bulClone7.velocity= transform.TransformDirection(Vector3.forward * bulletSpeed);
		  
		      	timer =0.00f;//Create the delay here
                    }
                 }
      
    }

    //Show Enemy Health Bar

    if(enemy11_health == true)
		{
		
	  healthBarSlider.gameObject.SetActive(true);
			
	  }
	
	else if (enemy11_health == false  )
	{
		
		healthBarSlider.gameObject.SetActive(false);
		
		
	}

//when it hits 
 if(Fire.enemy11_triger  == 1 && killed == false)
      {	
	 
	      
	// Only runs when the trigger is 1, so each reported hit adds exactly 1.
	bultime += Fire.enemy11_triger;
	 Debug.Log (bultime);
	// The trigger goes back to 0 in the same frame, so one hit is counted once.
	Fire.enemy11_triger = 0;
      		
        	// Three hits take 3 × 0.33333334 ≈ 1.0 off the slider value.
        	healthBarSlider.value -= .33333334f; //correct value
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
         	killed = true;//this is needed for it not to change, it seemed bad. 
		
	//Call on Game Manager for death count.
		Fire.enemy11_triger = 2;//trying to find a way to stop these from running

		gameObject.tag = "Dead";//done because some down boxes arent counting
		
		blooddrops7.emit = false;
		blood7.emit=false;
		}
 
}//end of update
}
