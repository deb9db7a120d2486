/*
 * Drives one shooting opponent each frame, using the static Fire.enemy1_triger as a handshake with
 * Fire: 0 lets it aim and shoot, 1 reports a hit, and 2 blocks both after death. Within range it
 * faces the enemy transform and launches a bullet Rigidbody at most once per second. Each hit
 * raises the hit count and lowers the health slider by a third. At three hits it plays the death
 * animation, sets killed and tags itself Dead.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]

public class Enemy : MonoBehaviour
{
	public float distance;
	public Transform enemy;
	public Rigidbody bullet;
	public Transform bulletpostion;
	public Rigidbody bulClone;
	public Slider healthBarSlider;
	private AudioSource src;
	public static float width_health2;
	public Texture2D healthenemy1;
	public AudioClip impact;
	public ParticleEmitter blood;
	public ParticleEmitter blooddrops;
	/// <summary>
	/// Static, so every Enemy instance shares it; its value alone shows or hides the health slider
	/// each frame.
	/// </summary>
	public static bool enemy1_health =false;
	
	
	float timer;
	
	int bultime=0;
	
	public static bool killed=false;
	// Use this for initialization
	void Start () 
	{
		width_health2=210;

		src=GetComponent<AudioSource>();
		src.clip=impact;
		timer=0;
		healthBarSlider.gameObject.SetActive(false);
		enemy1_health=false;
		
		bultime=0;

		killed=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		timer=timer+Time.deltaTime;
		
		int bulletSpeed=150;

		distance=Vector3.Distance (this.enemy.position,this.transform.position);
		if(Fire.enemy1_triger==0 && killed==false)
		{
			blood.emit=false;
			blooddrops.emit=false;
			
			// Between 25 and 30 units neither band matches, so the opponent neither turns nor
			// fires.
			if(distance<40 && distance>30)
			{
				this.transform.LookAt(enemy);
			}
			if(distance<25 && distance>2)
			{this.transform.LookAt(enemy);
				GetComponent<Animation>().Play("Fire_standing");
				if(timer>1)
				{
					src.enabled=true;
					src.Play ();
					
					bulClone= Instantiate(bullet, bulletpostion.position, bulletpostion.rotation) as Rigidbody;
					
					bulClone.velocity = transform.TransformDirection(Vector3.forward * bulletSpeed);
					
					timer=0;
				}
			}
			
		}

		
		if(enemy1_health==true)
		{
			healthBarSlider.gameObject.SetActive(true);
		}
		else if(enemy1_health==false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}
		
		if(Fire.enemy1_triger==1 && killed==false)
		{
			bultime=bultime+Fire.enemy1_triger;
			
			print(bultime);
			
			Fire.enemy1_triger=0;

            healthBarSlider.value -= 0.33333334f;

			blooddrops.emit=enabled;
			blood.emit=enabled;
		}
		
		if(bultime==3)
		{
			blooddrops.emit=enabled;
			blood.emit=enabled;
			
			GetComponent<Animation>().Play("Die_knocked_backward");
			
			bultime=0;
			
			killed=true;
			
			// The value 2 matches neither the firing check (0) nor the hit check (1), so nothing
			// reruns after death.
			Fire.enemy1_triger=2;
			
			this.gameObject.tag="Dead";
			
			blooddrops.emit=false;
			blood.emit=false;	
		}
	}
}
