/*
 * Runs one opponent against the static Fire.enemy1_new_triger. At 0, and while it is not killed,
 * it faces enemy7 from 20 to 40 units. From 2 to 20 units it also plays Fire_standing and fires
 * bullet7 forward at speed 150 once timer exceeds one second. A flag of 1 counts a hit, shrinks
 * the slider by a third and clears the flag back to 0. On the third hit it plays the death
 * animation, marks itself killed, tags itself Dead and parks the flag at 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyScriptnew_1 : MonoBehaviour
{
	public float distance7;

	public Transform enemy7;
	public Rigidbody bullet7;
	public Transform bulletpostion7;
	public Rigidbody bulClone7;

	public static float width_health27=210;
	public Texture2D healthenemy17;

	public AudioClip impact7;
	/// <summary>
	/// Static and shared by every instance; its value alone decides each frame whether the health
	/// slider is shown.
	/// </summary>
	public static bool enemy1_new_health=false;
	public ParticleEmitter blood7;
	public ParticleEmitter blooddrops7;
	
	private AudioSource src;
	
	float timer;
	int bultime=0;
	public static bool killed=false;
	
	public Slider healthBarSlider;
	
	// Use this for initialization
	void Start () 
	{	
		healthBarSlider.gameObject.SetActive(false);
		src=GetComponent<AudioSource>();
		src.clip=impact7;
		
		timer=0;
		
		bultime=0;
		killed=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		timer=timer+Time.deltaTime;
		
		int bulletSpeed=150;
		distance7=Vector3.Distance (this.enemy7.position,this.transform.position);
		if( Fire.enemy1_new_triger==0 && killed==false)
		{
			blood7.emit=false;
			blooddrops7.emit=false;
			
			if(distance7<40 && distance7>20)
			{
				this.transform.LookAt(enemy7);
			}
			if(distance7<20 &&  distance7>2)
			{
				this.transform.LookAt(enemy7);
				GetComponent<Animation>().Play("Fire_standing");
				if(timer>1)
				{
					src.enabled=true;
					src.Play ();
					
					bulClone7= Instantiate(bullet7, bulletpostion7.position, bulletpostion7.rotation) as Rigidbody;
					
					bulClone7.velocity = transform.TransformDirection(Vector3.forward * bulletSpeed);
					
					timer=0;
				}
			}
			
		}
		
		
		
		if(enemy1_new_health==true)
		{
			healthBarSlider.gameObject.SetActive(true);
		}
		else if(enemy1_new_health==false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}
		
		if(Fire.enemy1_new_triger==1 && killed==false)
		{
			// This adds exactly 1, because the branch runs only when the flag equals 1.
			bultime=bultime+Fire.enemy1_new_triger;
			
			print(bultime);
			
			Fire.enemy1_new_triger=0;


            healthBarSlider.value -= 0.33333334f;

			blooddrops7.emit=enabled;
			blood7.emit=enabled;
		}
		if(bultime==3)
		{
			blooddrops7.emit=enabled;
			blood7.emit=enabled;
			
			GetComponent<Animation>().Play("Die_knocked_backward");
			
			bultime=0;
			
			killed=true;
			
			Fire.enemy1_new_triger=2;
			
			this.gameObject.tag="Dead";
			
			blooddrops7.emit=false;
			blood7.emit=false;	
		}
	}
}
