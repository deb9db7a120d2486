/*
 * Controls one enemy soldier that turns toward a target, shoots rigidbody bullets at it and dies
 * after three hits. Update treats the static counter Fire.enemy8_triger as a hit signal. At 0 the
 * enemy may aim and fire, 1 is a hit waiting to be consumed, and 2 is set on death so that neither
 * branch runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemyscript9 : MonoBehaviour
{
	public float distance7;
	public Transform enemy7;
	public Rigidbody bullet7;
	public Transform bulletpostion7;
	public Rigidbody bulClone7;
	public static float width_health27 = 210;
	public Texture2D healthenemy17;
	public AudioClip impact7;
	public static bool enemy8_health;
	public ParticleEmitter blood7;
	public ParticleEmitter blooddrops7;
	AudioSource src;
	public Slider healthBarSlider;
	float timer;
	int bultime;
	/// <summary>
	/// Because this is static, one flag is shared by every instance of this class, and gameover3
	/// polls it for the win check; Start resets it to false.
	/// </summary>
	public static bool killed;
	void Start ()
	{
		healthBarSlider.gameObject.SetActive(false);
		src = GetComponent <AudioSource>();
		src.clip = impact7;
		timer =0;
		bultime = 0;
		killed = false;
	}
	void Update ()
	{ 
		timer += Time.deltaTime;
		int bulletSpeed = 150;
		distance7 = Vector3.Distance (enemy7.position, transform.position);
		if(Fire.enemy8_triger == 0 && killed == false)
		{
			blood7.emit = false;
			blooddrops7.emit = false;
			if (distance7 < 40.0f && distance7 > 20.0f)
					{
					transform.LookAt (enemy7);
					}
			// Between 2 and 20 units the enemy faces the target and fires; at 15 units, for
			// example, it plays Fire_standing and shoots each time timer passes 1 second.
			if(distance7 < 20.0f &&distance7 >2)
			{

				transform.LookAt (enemy7);
				GetComponent <Animation>().Play ("Fire_standing");
				if(timer > 1)
				{
					src.enabled = true;
					src.Play();
					bulClone7 = Instantiate(bullet7,bulletpostion7.position,bulletpostion7.rotation) as Rigidbody;
					// The bullet flies at 150 units per second along the enemy's own forward axis,
					// not along the muzzle transform's.
					bulClone7.velocity = transform.TransformDirection(Vector3.forward *bulletSpeed); 
					timer = 0;
				}

			}
		}
		if (enemy8_health == true) 
		{
			healthBarSlider.gameObject.SetActive(true);	
		}
		else if(enemy8_health == false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}
		if (Fire.enemy8_triger == 1 && killed == false)	
		{
			bultime += Fire.enemy8_triger;
			Debug.Log (bultime.ToString());
			Fire.enemy8_triger = 0;
			// Each consumed hit removes a third of the slider, which matches the three hits that
			// lead to death below.
			healthBarSlider.value -= (1f/3f);
			blooddrops7.emit = enabled;
			blood7.emit = enabled;
		}
		if (bultime == 3) 
		{
			blooddrops7.emit = enabled;
			blood7.emit = enabled;
			GetComponent <Animation>().Play ("Die_knocked_backward");
			bultime = 0;
			killed = true;
			// Setting the trigger to 2 blocks both the firing branch (which needs 0) and the hit
			// branch (which needs 1), together with killed.
			Fire.enemy8_triger = 2;
			// The radar draws a retagged body with its second blip.
			gameObject.tag = "Dead";
			blooddrops7.emit = false;
			blood7.emit = false;
		}
	}
}
