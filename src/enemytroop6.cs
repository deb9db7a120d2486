using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs an enemy machine-gunner with the same flow as the other troop scripts. It walks until the
/// target is within 40 units, holds combat stance from 25 to 40 units, and fires once per second
/// from 3 to 25 units. It consumes hits through the static Fire.enemy5_triger, so 1 is a pending
/// hit and 2 marks death. The third hit plays MG_Die_knocked_backward, sets killed6 and retags the
/// object "Dead".
/// </summary>
public class enemytroop6 : MonoBehaviour
{
	public float distance6;
	public Transform enemy6;
	public Rigidbody bullet6;
	public Transform bulletpostion6;
	public static float width_health6 = 210;
	public AudioClip impact6;
	AudioSource src6;
	float timer6;
	int bultime6;
	/// <summary>
	/// Static and shared by every instance; gameover3 checks it as part of the mission-complete
	/// condition.
	/// </summary>
	public static bool killed6;
	public Texture2D healthenemy6;
	public ParticleEmitter blooddrops;
	public ParticleEmitter blood;
	public static bool enemy5_health;
	public Slider healthBarSlider;
	void Start ()
	{
		src6 = GetComponent <AudioSource>();
		src6.clip = impact6;
		distance6 = 0;
		timer6 = 0;
		healthBarSlider.gameObject.SetActive(false);
		enemy5_health = false;
		bultime6 = 0;
		killed6 = false;
		GetComponent <Animation>().Play ("MG_Casual_walk");

	}
	// Update is called once per frame
	void Update ()
	{
		int bulletSpeed = 150;
		timer6 +=Time.deltaTime;
		distance6 = Vector3.Distance (enemy6.position, transform.position);
		if(Fire.enemy5_triger == 0 && killed6 == false)
		{
			blooddrops.emit = false;
			blood.emit = false;
			if (distance6 < 40.0f && distance6 > 25.0f)
				{
					transform.LookAt (enemy6);
					GetComponent <Animation>().Play ("MG_Combat_mode_staynig");
					GetComponent <fixdptfly> ().enabled = false;
				}
			// For example, at 10 units the soldier faces the target, plays Fire_standing and
			// spawns a bullet once timer6 exceeds 1 second.
			if(distance6 < 25.0f && distance6 >3.0f)
				{
					transform.LookAt (enemy6);
					GetComponent <Animation>().Play ("Fire_standing");
					GetComponent <fixdptfly> ().enabled = false;
				if(timer6 > 1)
				{
					src6.enabled = true;
					src6.Play();
					Rigidbody bulClone6;
					bulClone6 = Instantiate(bullet6,bulletpostion6.position,bulletpostion6.rotation) as Rigidbody;
					// TransformDirection turns the local forward vector scaled by 150 into world
					// space, so the bullet follows the soldier's facing.
					bulClone6.velocity = transform.TransformDirection(Vector3.forward *bulletSpeed); 
					Debug.Log ("Bullet Fired");
					timer6 = 0;
				}
				}
		}
		if (enemy5_health == true) 
		{
			healthBarSlider.gameObject.SetActive(true);	
		}
		else if(enemy5_health == false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}
		if (Fire.enemy5_triger == 1 && killed6 == false)	
		{
			// Each accepted hit removes a third of the slider; three hits bring bultime6 to 3 and
			// the soldier dies.
			bultime6 += Fire.enemy5_triger;
			Debug.Log (bultime6.ToString());
			healthBarSlider.value -= (1f/3f);
			Fire.enemy5_triger = 0;
			blooddrops.emit = enabled;
			blood.emit = enabled;
		}
		if (bultime6 == 3) 
		{
			GetComponent <Animation>().Play ("MG_Die_knocked_backward");
			GetComponent <fixdptfly> ().enabled = false;
			bultime6 = 0;
			gameObject.tag = "Dead";
			killed6 = true;
			// Setting 2 rather than 0 keeps later frames from treating the soldier as alive or
			// hit.
			Fire.enemy5_triger = 2;
			blooddrops.emit = false;
			blood.emit = false;

		}
	}
}
