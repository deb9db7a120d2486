using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {
	public Image gameover;
	public Image Missionsuccessful;
	public GameObject joystick;
	public Button fire;
	public AudioSource m1;
	public AudioSource m2;
	/// <summary>
	/// Static, so one flag is shared by every GameOver in the scene and survives scene reloads.
	/// </summary>
	public static bool addCheck;
	public GameObject interstitial;
	// Use this for initialization
	void Start () {
	
		gameover.gameObject.SetActive (false);
		Missionsuccessful.gameObject.SetActive (false);

		// Set again on every scene load because the static value would otherwise still be false
		// after a restart, and no ad would show.
		addCheck = true;
		interstitial = GameObject.Find ("AdmobVNTISInterstitialObject");
	}
	// Update is called once per frame
	void Update () {
	
		if (fpc.killed) {

			m1.enabled=true;
			// Update runs on at time scale 0, so the sound starts only on the frame the picture shows.
			if (!gameover.gameObject.activeSelf)
				m1.Play();

			// Time.timeScale is global and stays 0 until gamerestart, gamequit or Nextmission sets it back to 1.
			Time.timeScale = 0;
			gameover.gameObject.SetActive (true);
			joystick.gameObject.SetActive (false);
			fire.gameObject.SetActive(false);

			// Update keeps running while paused, so this flag stops the interstitial from being
			// shown every frame.
			if(addCheck){
				addCheck = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}

		}
		// The mission is won only when every listed enemy's static killed flag is set.
		if (Enemy.killed && enemy2.killed && Enemy4.killed4 && enemytroop5.killed5 && enemytroop6.killed6 && EnemyScriptnew_1.killed &&  Enemyscriptnew_2.killed && Enemyscriptnew_3.killed && EnemyScriptnew_4.killed && EnemyScriptnew_5.killed 	){

			// Missions reads this key to reveal the second mission.
			PlayerPrefs.SetInt ("level1",1);
			m2.enabled=true;
			if (!Missionsuccessful.gameObject.activeSelf)
				m2.Play();


			Time.timeScale = 0;
			Missionsuccessful.gameObject.SetActive (true);
			joystick.gameObject.SetActive (false);
			fire.gameObject.SetActive(false);

			if(addCheck){
				addCheck = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}
		}
	}
	public void gamerestart(){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;

	}
	public void gamequit(){
		Application.LoadLevel ("menu");
		Time.timeScale = 1;

	}
	public void Nextmission(){
		Application.LoadLevel ("Missions");
		Time.timeScale = 1;
	}
}
