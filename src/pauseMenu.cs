/*
 * Implements the pause menu's buttons. pause hides the pause button b1, shows the menu objects,
 * shows an interstitial through the object found in Start, and freezes time; gameResume undoes
 * each of these steps. The scene-loading handlers set the time scale back to 1, because it stays
 * at 0 across loads.
 */
using UnityEngine;

public class pauseMenu : MonoBehaviour {

	public  GameObject resume;
	public  GameObject restart;
	public  GameObject mainMenu;
	public GameObject panel;
	public GameObject b1;
	public bool addCheck;
	public GameObject ins1;

	public void pause(){
		b1.gameObject.SetActive (false);
		resume.SetActive (true);
		restart.SetActive (true);
		mainMenu.SetActive (true);
		panel.SetActive (true);
		// ins1 is assigned in Start, so this call depends on Start having run and having found the
		// ad object.
		ins1.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
		Time.timeScale = 0;
	}

	public void gameResume(){
		Time.timeScale = 1;
		b1.gameObject.SetActive (true);
		resume.SetActive (false);
		restart.SetActive (false);
		mainMenu.SetActive (false);
		panel.SetActive (false);
	}

	public void gamerestart(){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}

	public void gamequit(){
		Application.LoadLevel ("menu");
		Time.timeScale = 1;

	}
	public void quitgame(){
		Application.Quit ();
	}

	public void missiongame()
	{
		Application.LoadLevel ("Missions");
		Time.timeScale = 1;
	}
	// Use this for initialization
	void Start ()
	{
	ins1 = GameObject.Find ("AdmobVNTISInterstitialObject");
	}
	   
	// Update is called once per frame
	void Update () {
	
	}

}
