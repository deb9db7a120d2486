/*
 * Mission-select screen. Update reveals the second and third mission buttons once PlayerPrefs
 * holds 1 under level1 or level2. Each handler plays a click and loads its scene.
 */
using UnityEngine;

public class Missions : MonoBehaviour {
	public GameObject mission22;
	public GameObject mission33;
	public AudioSource sound;
	public AudioSource click;
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		sound.enabled=true;
		sound.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		// GetInt returns 0 for a missing key, so a button stays hidden until the earlier level has
		// been cleared.
		if(PlayerPrefs.GetInt("level1")==1)
		{
			mission22.SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("level2")==1)
		{
			mission33.SetActive(true);
		}
	}
	public void mission1(){
		click.enabled = true;
		click.Play ();
		Application.LoadLevel ("level1");

	}


	public void mission2(){
		click.enabled = true;
		click.Play ();
		Application.LoadLevel ("level2");
		
	}
	
	public void mission3(){
		click.enabled = true;
		click.Play ();
		Application.LoadLevel ("level-3");
		
	}
	public void menu(){
		click.enabled = true;
		click.Play ();
		Application.LoadLevel ("menu");
		
	}
}
