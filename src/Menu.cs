/*
 * Runs the main menu. Start forces landscape orientation and plays the menu music through src.
 * Each button handler plays the click sound on src2 and then loads a scene, shows or hides the
 * quit or settings panel, quits, or opens a store page.
 */
using UnityEngine;
public class Menu : MonoBehaviour {
	public AudioClip impact;
	public AudioSource src;
	public AudioSource src2;
	public AudioClip impact2;
	public GameObject g;
	public GameObject quit;


	
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		src.clip = impact;
		src.Play ();

	}
	

	public void rateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.welredex.lineoffire");
	}
	
	public void play(){
		src2.enabled=true;
		src2.Play ();
		Application.LoadLevel ("Level1");
	}
	public void Missions(){
		src2.enabled=true;
		src2.Play ();
		Application.LoadLevel ("Missions");
	}
	
	public void Quit (){
		src2.enabled=true;
		src2.Play ();
		quit.gameObject.SetActive (true);
	}

	
	public void QuitNo (){
		src2.enabled=true;
		src2.Play ();
		quit.gameObject.SetActive (false);

	}
	public void QuitYes (){
		src2.enabled=true;
		src2.Play ();
		Application.Quit();
	}

	public void Setting(){
		src2.enabled = true;
		src2.Play ();
		g.gameObject.SetActive (true);
	}
	public void quitsetting(){
		src2.enabled = true;
		src2.Play ();
		g.gameObject.SetActive (false);
	}
	public void sound(){
		src2.enabled = true;
		src2.Play ();
		// Turning off this object's AudioListener mutes everything it would hear, and nothing in
		// this class turns it back on.
		GetComponent<AudioListener> ().enabled = false;
	}
		
	void Update () {
	}
}
