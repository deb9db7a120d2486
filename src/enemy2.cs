/*
 * Controls one enemy soldier that faces the enemy3 Transform inside 50 units. Between 3 and 40
 * units it plays the firing animation and spawns a bullet at 150 units per second at most once a
 * second. The static Fire.enemy2_triger carries hits in: 1 means one hit, which Update counts and
 * resets to 0. On the third hit it plays the death animation, retags itself Dead and sets the
 * shared static killed flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy2 : MonoBehaviour {
	public float distance2;
	public Transform enemy3;
	public Rigidbody bullet2;
	public Transform bulletpostion2;
	public AudioClip impact;
	public UnityEngine.UI.Slider healthBarSlider;
	private AudioSource src;
	public  GameObject ene;
	private float timer;
	private int bultime;
	public static bool killed;
	public static float width_health3 = 200.0f ;

	public Texture2D healthenemy2;

	public ParticleEmitter blooddrops;
	public ParticleEmitter blood;
	public static bool enemy2_health;
	// Use this for initialization
	void Start () 
	{
		src= GetComponent<AudioSource>();
		src.clip = impact;
		distance2=0.0f;
		timer = 0.0f;
		
		enemy2_health = false;
		bultime=0;
		killed=false;
		healthBarSlider.gameObject.SetActive (false);
		
	}
	// Update is called once per frame
	void  Update () 
	{
		int bulletSpeed = 150;
		timer += Time.deltaTime;
		
		
		
		distance2 = Vector3.Distance (enemy3.position,transform.position);
		if (Fire.enemy2_triger == 0&&killed==false) {
			blood.emit=false;
			blooddrops.emit=false;
			if (distance2 < 50 && distance2 > 40) {
				transform.LookAt (enemy3);
			}
			// At 3 units or closer neither branch runs, so the enemy stops turning and firing.
			if (distance2 < 40 && distance2 > 3) {
				transform.LookAt (enemy3);
				
				
				GetComponent<Animation> ().Play ("Fire_standing");
				if (timer > 1) {
					src.enabled = true;
					src.Play ();
					Rigidbody bulClone = Instantiate (bullet2, 
				                           bulletpostion2.position, 
				                           bulletpostion2.rotation) as 
					Rigidbody;
					bulClone.velocity = transform.TransformDirection (Vector3.forward * 
					                                           bulletSpeed);
					Debug.Log ("Bullet Fired");
					timer = 0;
				}
			}
		}
		if (enemy2_health == true) {
			healthBarSlider.gameObject.SetActive (true);
			
		} else if(enemy2_health==false) {
			healthBarSlider.gameObject.SetActive (false);
		}
		if(Fire.enemy2_triger==1&&killed==false){
			
			bultime+=Fire.enemy2_triger;
			Debug.Log (bultime.ToString());
			// With a slider range of 0 to 1, three hits of a third each empty the bar, in step
			// with bultime reaching 3.
			healthBarSlider.value-=(1f/3f);
			Fire.enemy2_triger=0;
			// enabled is this component's own flag, true while Update runs, so blood turns on; the
			// idle branch turns it off on the next frame once the trigger is back at 0.
			blooddrops.emit = enabled;
			blood.emit = enabled;
		}
		if(bultime==3){
			GetComponent<Animation> ().Play ("Die_knocked_backward");
			bultime=0;
			
			this.gameObject.tag="Dead";
			killed=true;
			
			// A value of 2 matches neither 0 nor 1, so the firing and hit branches both stay off
			// after death.
			Fire.enemy2_triger=2;
			blood.emit=false;
			blooddrops.emit=false;
			
		}
	}
}
