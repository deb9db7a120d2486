/*
 * Tracks the player's health and the two bomb-defusal panels. Each frame it consumes a hit
 * signalled by enemybulletcollider.triger, and after five hits it sets the static killed flag that
 * gameover3 polls. The mine panel and the magnetic-bomb panel show only while
 * MineCollider.startdiffuse or magneticbombcollider.startdiffuse2 equals 1. The button handlers
 * startdiffuse1 and startdiffuse2 then lower the matching slider once for each pending trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class fpc : MonoBehaviour
{
	private int bultime;
	public GameObject healthbutton;
	public static bool killed;
	private string enemystring = "Enemy1";
	int time;
	int diffusing=150;
	public static bool diffused;
	public static bool diffused2;
	public Texture2D health;
	public Button diffusepicture;
	public Button diffusepicture2;
	public Text diffusetext;
	public Text diffusetext1;
	public Text diffusetext2;
	public Text diffusetext3;
	public Slider diffusingslider1;
	public Slider diffusingslider2;
	public Plane plane;
	public GameObject g;
	public bool diffuse;
	public bool diffuse2;
	public Slider healthBarSlider;
	public static float width_health;
	 
	public Texture2D btntexture;
	public Texture2D btntexture2;
	public Texture2D btntexture3;
	public Texture diffus;
	public ParticleEmitter blood;
	public ParticleEmitter blooddrops;
	public bool selecteditem;
	float timer2;
	string text;
	public AudioSource src2;
	public AudioSource src3;

	// Use this for initialization
	void Start () 
	{
		diffusingslider2.gameObject.SetActive (false);
		diffusingslider1.gameObject.SetActive (false);
		diffusepicture.gameObject.SetActive (false);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		timer2 =0 ;
		healthBarSlider.value = 150;
		// The time scale persists across scene loads and is set to 0 on pause and game over, so it
		// is reset here so that play runs at normal speed.
		Time.timeScale = 1;
		diffused2 = false;
		diffused =false;
		bultime = 0;
		killed = false;
		diffuse = false;
		text = "Defuse";
		src2.enabled = true;
		src2.Play();
	}

	// Update is called once per frame
	void Update () 
	{
		blooddrops.emit = false;
		blood.emit = false;
		// Each hit is consumed by setting the trigger back to 0, so it counts once and removes 0.2
		// from the slider; five hits make bultime 5.
		if (enemybulletcollider.triger == 1 && killed == false)
		{
			bultime += enemybulletcollider.triger;
			Debug.Log (bultime.ToString());
			healthBarSlider.value -= 0.2f;
			enemybulletcollider.triger = 0;
			blooddrops.emit = enabled;
			blood.emit = enabled;
		}
		// The panel is refreshed every frame, so it hides as soon as the mine's start flag drops.
		if (MineCollider.startdiffuse == 1)
		{
			Debug.Log ("button is working");
			diffusingslider1.gameObject.SetActive (true);
			diffusepicture.gameObject.SetActive (true);
			diffusetext.gameObject.SetActive (true);
			diffusetext1.gameObject.SetActive (true);
			diffuse = true;

		}
		else
		{
			diffusingslider1.gameObject.SetActive (false);
			diffusepicture.gameObject.SetActive (false);
			diffusetext.gameObject.SetActive (false);
			diffusetext1.gameObject.SetActive (false);
		}

		if (magneticbombcollider.startdiffuse2  == 1)
		{
			diffusingslider2.gameObject.SetActive (true);
			diffusetext2.gameObject.SetActive (true);
			diffusetext3.gameObject.SetActive (true);
			diffusepicture2.gameObject.SetActive (true);
			diffuse2 = true;
		}
		else
		{
			diffusingslider2.gameObject.SetActive (false);
			diffusepicture2.gameObject.SetActive (false);
			diffusetext2.gameObject.SetActive (false);
			diffusetext3.gameObject.SetActive (false);
		}
		if (bultime == 5)
		{
			Debug.Log (bultime.ToString() + "DIED ");
			bultime = 0;
			killed = true;
			// Setting 2 stops the hit branch from running again once the player is dead.
			enemybulletcollider.triger = 2;
		}
		if (timer2 >= 120.0f) 
		{
			Debug.Log ("Time Over");
		}
	}
	/// <summary>
	/// This handler does real work only after the mine panel has set diffuse. Each press lowers the
	/// slider by 0.05 only while MineCollider.triger is 1, so a slider that starts at 1 needs 20
	/// such presses.
	/// </summary>
	public void startdiffuse1()
	{
		src3.enabled = true;
		src3.Play();
		if(diffuse)
		{
			if (MineCollider.triger == 1 && diffused == false)
			{
				diffusingslider1.value -= 0.05f;
				MineCollider.triger = 0;
				diffusetext.text = "Diffusing Mine";
			}
			// Clearing startdiffuse on completion makes Update hide the mine panel on the next
			// frame.
			if(diffusingslider1.value == 0)
			{
				diffusetext.text = "Land Mine Diffused";
				time = 0;
				diffused = true;
				MineCollider.startdiffuse = 0;
			}
		}
	}
	public void startdiffuse2()
	{
		src3.enabled = true;
		src3.Play();
		if(diffuse2)
		{
			// magneticbombcollider sets triger2 to 1 on every physics step that the player stays
			// inside its trigger, so a press counts only while the player is in range.
			if (magneticbombcollider.triger2 == 1 && diffused2 == false)
			{
				diffusingslider2.value -= 0.05f;
				magneticbombcollider.triger2 = 0;
				diffusetext2.text = "Diffusing Mine";
			}
			if(diffusingslider2.value == 0)
			{
				diffusetext2.text = "Land Mine Diffused";
				time = 0;
				diffused2 = true;
				magneticbombcollider.startdiffuse2 = 0;
			}
		}
	}
	/// <summary>
	/// Resetting bultime restarts the five-hit count; the button hides itself, so it can be used
	/// once until it is shown again.
	/// </summary>
	public void healthimprove()
	{
		bultime = 0;
		healthBarSlider.value = 1;
		healthbutton.SetActive (false);
	}
}
