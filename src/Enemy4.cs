/*
 * Controls one opponent each frame through the static Fire.enemy4_triger. While the flag is 0 and
 * killed4 is false, it turns toward enemy4 between 20 and 25 units. Between 3 and 20 units it
 * plays Fire_standing and fires a bullet once timer4 passes one second. A flag of 1 counts one
 * hit, takes a third off the health slider and resets the flag to 0. The third hit plays the death
 * animation, sets killed4, tags the object Dead and sets the flag to 2, which neither branch
 * accepts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy4: MonoBehaviour 
{
	public float distance4;
	public Transform enemy4;
	public Rigidbody bullet4;
	public Transform bulletpostion4;
	public AudioClip impact4;
	private AudioSource src4;
	public Slider healthBarSlider;
	float timer4;

	int bultime4=0;

	public static bool killed4=false;
	public static float width_health4=200;
	public static bool enemy4_health=false;
	public Texture2D healthenemy4;
	public ParticleEmitter blooddrops;
	public ParticleEmitter blood;
	// Use this for initialization
	void Start () 
	{
		src4=GetComponent<AudioSource>();
		src4.clip=impact4;
		distance4=0;
		timer4=0;
		bultime4=0;
		killed4=false;
		enemy4_health=false;
		healthBarSlider.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update ()
	{
		int bulletSpeed=150;
		timer4=timer4+Time.deltaTime;

		distance4=Vector3.Distance (this.enemy4.position,this.transform.position);
		if( Fire.enemy4_triger==0 && killed4==false)
		{
			blooddrops.emit=false;
			blood.emit=false;

			if(distance4<25 && distance4>20)
			{
				this.transform.LookAt(enemy4);
			}
			if(distance4<20 && distance4>3)
			{
				this.transform.LookAt(enemy4);
				GetComponent<Animation>().Play("Fire_standing");
				if(timer4>1)
				{
					src4.enabled=true;
					src4.Play ();
					
					Rigidbody bulClone= Instantiate(bullet4, bulletpostion4.position, bulletpostion4.rotation) as Rigidbody;
					
					bulClone.velocity = transform.TransformDirection(Vector3.forward * bulletSpeed);

					Debug.Log("Bullet Fired");

					timer4=0;
				}
			}
			
		}

		if(enemy4_health==true)
		{
			healthBarSlider.gameObject.SetActive(true);
		}
		else if(enemy4_health==false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}

		if(Fire.enemy4_triger==1 && killed4==false)
		{
			bultime4=bultime4+Fire.enemy4_triger;
			
			print(bultime4);

            // If the slider runs from 0 to 1, three hits of 0.33333334 leave it at about 0.
            healthBarSlider.value -= 0.33333334f;

			Fire.enemy4_triger=0;
			blooddrops.emit=enabled;
			blood.emit=enabled;		

		}
		
		if(bultime4==3)
		{
			GetComponent<Animation>().Play("Die_knocked_backward");
			
			bultime4=0;
			
			killed4=true;

			this.gameObject.tag="Dead";

			// The value 2 fails both the firing check and the hit check, so this opponent stays
			// inert from now on.
			Fire.enemy4_triger=2;
			blooddrops.emit=false;
			blood.emit=false;
			
		}		
	}
}
