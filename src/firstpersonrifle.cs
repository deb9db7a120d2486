/*
 * Handles the player's fire button. Each press plays the shot sound and the gun's Fire animation,
 * then casts a ray forward from this transform, and any object it hits that is tagged "Enemy1" is
 * destroyed. The muzzle flash stays on from the press until onreleasefire turns it off.
 */
using UnityEngine;


/// <summary>
/// This attribute makes Unity add an AudioSource, so the GetComponent call in Start finds one.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class firstpersonrifle : MonoBehaviour
{
	public Rigidbody  bullet;
	public static bool using_fire;
	public Transform enemy;
	public float range = 1000.0f;
	public AudioClip impact;
	AudioSource src;
	public GameObject g;
	public float bulletSpeed;
	public int mag;
	float timer;
	bool btn;
	public Texture2D img1;
	public Texture2D img2;
	public Texture2D img3;
	public Texture2D img4;
	public Texture2D img5;
	GameObject gameobj;
	public ParticleEmitter muzzleflash;
	bool camLeft;
	bool camDown;
	bool camUp;
	bool camRight;
	// Use this for initialization
	void Start ()
	{
		gameobj = GameObject.Find ("FPSController");
		src = GetComponent <AudioSource>();
		src.clip = impact;
		mag = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	 
	void RayShoot()
	{
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay(transform.position, fwd * range);
		// The ray reaches at most range units (1000 by default) and stops at the first collider it
		// hits.
		if (Physics.Raycast (transform.position,fwd, out hit, range))
		{
			if (hit.collider.tag == "Enemy1")
			{
				Debug.Log ("fires");
				Destroy(hit.collider.gameObject);
			}
		}
	}

	public void onclick()
	{
		src.enabled = true;
		src.Play();

		GameObject gun = GameObject.Find ("playerGunAndHandsAnimated");
		gun.GetComponent <Animation>().Play ("Fire");

		RayShoot();
		// mag counts through 1 to 5; starting from 1, presses give 2, 3, 4, 5 and then wrap back
		// to 1.
		mag = mag +1;

		muzzleflash.emit = enabled;

		if (mag == 6) 
		{
			mag = 1;
		}
		 
	}
	public void onreleasefire()
	{
		muzzleflash.emit = false;
	
	}

}
