/*
 * Runs one enemy soldier that faces enemy7 inside 50 units and, between 2 and 40 units, fires a
 * bullet Rigidbody forward at 150 units per second no more than once a second. Hits come through
 * the static Fire.enemy7_triger, and the static enemy6_health flag decides whether the health
 * slider is visible. Three hits kill the enemy, retag it Dead and set the shared killed flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemyscript7 : MonoBehaviour {
	public float distance7;
	public Transform enemy7;
	public Rigidbody bullet7;
	public Transform bulletpostion7;
	public Rigidbody bulClone7;
	public static float width_health27 = 210.0f ;
	public Texture2D healthenemy17;
	public AudioClip impact7;
	public ParticleEmitter blood7;
	private AudioSource src;
	public UnityEngine.UI.Slider healthBarSlider;
	public static bool enemy6_health;
	public ParticleEmitter blooddrops7;

	private float timer;
	private int bultime;
	public static bool killed;

	// Use this for initialization
	void Start () {
		healthBarSlider.gameObject.SetActive (false);
		src= GetComponent<AudioSource>();
		src.clip = impact7;

		timer = 0.0f;
		bultime=0;
		enemy6_health = false;
		killed=false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		timer+=Time.deltaTime;
	
		int bulletSpeed = 150;
		
		distance7 = Vector3.Distance (enemy7.position,transform.position);
		if (Fire.enemy7_triger == 0&&killed==false) {
			blood7.emit=false;
			blooddrops7.emit=false;
			if (distance7 < 50 && distance7 > 40) {
				transform.LookAt (enemy7);
			}
			if (distance7 < 40 && distance7 > 2) {
				transform.LookAt (enemy7);
				
				
				GetComponent<Animation> ().Play ("Fire_standing");
				// timer builds up from Time.deltaTime and is zeroed only after a shot, which
				// spaces shots about one second apart.
				if (timer > 1) {
					src.enabled = true;
					src.Play ();
					bulClone7 = Instantiate (bullet7, 
					                         bulletpostion7.position, 
					                         bulletpostion7.rotation) as 
						Rigidbody;
					bulClone7.velocity = transform.TransformDirection (Vector3.forward * bulletSpeed);
					
					timer=0;
				}
			
			}
		}
		if (enemy6_health == true) {
			healthBarSlider.gameObject.SetActive (true);
			
		} else if(enemy6_health==false) {
			healthBarSlider.gameObject.SetActive (false);
		}
		// Each frame with the trigger at 1 adds one hit, removes a third of the slider and resets
		// the trigger to 0 so the hit is counted only once.
		if(Fire.enemy7_triger==1&&killed==false){
			bultime+=Fire.enemy7_triger;
			
			Debug.Log (bultime.ToString());
			Fire.enemy7_triger=0;
			healthBarSlider.value-=(1f/3f);
			blooddrops7.emit = enabled;
			blood7.emit = enabled;
		}
		if(bultime==3){
			blooddrops7.emit = enabled;
			blood7.emit = enabled;
			GetComponent<Animation> ().Play ("Die_knocked_backward");
			bultime=0;
			killed=true;
			// Setting 2 blocks both the firing branch, which needs 0, and the hit branch, which
			// needs 1, for the rest of the scene.
			Fire.enemy7_triger=2;
			this.gameObject.tag="Dead";
			blooddrops7.emit=false;
			blood7.emit=false;
			
		}
	}
}
