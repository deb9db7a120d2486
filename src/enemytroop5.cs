using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controls an enemy soldier that walks until a target comes within 30 units, then stops its
/// fixdptfly movement, turns, and fires once per second. Hits arrive through the static counter
/// Fire.enemy3_triger, where 1 is a pending hit, 0 is idle and 2 is dead. After three hits it plays
/// the death animation, sets the static killed5 flag and retags itself "Dead".
/// </summary>
public class enemytroop5 : MonoBehaviour
{
	public float distance5;
	public Transform enemy5;
	public Rigidbody bullet5;
	public Transform bulletpostion5;
	public static float width_health5 = 210;
	public AudioClip impact5;
	AudioSource src5;
	public Slider healthBarSlider;
	float timer5;
	int bultime5;
	/// <summary>
	/// Static and shared by all instances; gameover3 requires it to be true before it declares the
	/// mission won.
	/// </summary>
	public static bool killed5;
	public Texture2D healthenemy5;
	public ParticleEmitter blooddrops;
	public ParticleEmitter blood;
	/// <summary>
	/// Start resets this static to false, so the health bar stays hidden until the flag is raised.
	/// </summary>
	public static bool enemy3_health;
	void Start ()
	{
		src5 = GetComponent <AudioSource>();
		src5.clip = impact5;
		distance5 = 0;
		timer5 = 0;
		enemy3_health = false;
		bultime5 = 0;
		killed5 = false;
		healthBarSlider.gameObject.SetActive(false);
		GetComponent <Animation>().Play ("Walking");
	}
	void Update ()
	{
		int bulletSpeed = 150;
		timer5 +=Time.deltaTime;
		distance5 = Vector3.Distance (enemy5.position, transform.position);
		if(Fire.enemy3_triger == 0 && killed5 == false)
		{
			blooddrops.emit = false;
			blood.emit = false;
			// From 20 to 30 units the soldier only faces the target in combat stance; from 3 to 20
			// units it also fires. Disabling fixdptfly in either band stops the walking component.
			if (distance5 < 30.0f && distance5 > 20.0f)
			{
				transform.LookAt (enemy5);
				GetComponent <Animation>().Play ("Combat_mode");
				GetComponent <fixdptfly> ().enabled = false;
			}
			if(distance5 < 20.0f && distance5 > 3.0f)
			{
				transform.LookAt (enemy5);
				GetComponent <Animation>().Play ("Fire_standing");
				GetComponent <fixdptfly> ().enabled = false;
				// The timer is reset after every shot, so at most one bullet is fired per second
				// of game time.
				if(timer5 > 1)
				{
					src5.enabled = true;
					src5.Play();
					Rigidbody bulClone5;
					bulClone5 = Instantiate(bullet5,bulletpostion5.position,bulletpostion5.rotation) as Rigidbody;
					bulClone5.velocity = transform.TransformDirection(Vector3.forward *bulletSpeed); 
					Debug.Log ("Bullet Fired");
					timer5 = 0;
				}
			}
		}
		if (enemy3_health == true) 
		{
			healthBarSlider.gameObject.SetActive(true);	
		}
		else if(enemy3_health == false)
		{
			healthBarSlider.gameObject.SetActive(false);
		}
		if (Fire.enemy3_triger == 1 && killed5 == false)
		{
			// The trigger always equals 1 here, so this adds exactly one hit; after three hits the
			// death block below runs.
			bultime5 += Fire.enemy3_triger;
			Debug.Log (bultime5.ToString());
			healthBarSlider.value -= (1f/3f);
			Fire.enemy3_triger = 0;
			blood.emit = enabled;
			blooddrops.emit = enabled;
		}
		if (bultime5 == 3) 
		{
			GetComponent <fixdptfly> ().enabled = false;
			GetComponent <Animation>().Play ("Die_knocked_backward");
			bultime5 = 0;
			gameObject.tag = "Dead";
			killed5 = true;
			// A value of 2 stops both the firing check (which needs 0) and the hit check (which
			// needs 1).
			Fire.enemy3_triger = 2;
			blooddrops.emit = false;
			blood.emit = false;
		}
	}
}
