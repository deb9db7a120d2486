/*
 * Checks each frame whether the level has ended. If fpc.killed is set, it shows the game-over
 * image. If all thirteen listed enemy scripts report killed, it stores level2 as cleared in
 * PlayerPrefs and shows the success image. Either outcome freezes time and hides the joystick and
 * fire button. The button handlers reload a scene and set the time scale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gameover2 : MonoBehaviour {
	public Image gameover;
	public Image Missionsuccessful;
	public GameObject joystick;
	public Button fire;
	public AudioSource m1;
	public AudioSource m2;
	/// <summary>
	/// This is per instance and Start does not set it, so its Inspector value decides whether an
	/// interstitial is shown at all. Clearing it after the first call keeps the ad to one showing.
	/// </summary>
	public bool addCheck;
	public GameObject interstitial;
	// Use this for initialization
	void Start () {
	
		gameover.gameObject.SetActive (false);
		Missionsuccessful.gameObject.SetActive (false);

		interstitial = GameObject.Find ("AdmobVNTISInterstitialObject");
	}
	// Update is called once per frame
	void Update () {
	
		if (fpc.killed) {

			m1.enabled=true;
			if (!gameover.gameObject.activeSelf)
				m1.Play();


			// Update still runs at time scale 0, so this block repeats every frame while the
			// player is dead; the sound starts only on its first frame.
			Time.timeScale = 0;
			gameover.gameObject.SetActive (true);
			joystick.gameObject.SetActive (false);
			fire.gameObject.SetActive(false);

			
			if(addCheck){
				addCheck = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}


		}
		if (Enemy.killed && enemy2.killed  && Enemy4.killed4 && enemytroop5.killed5 && enemytroop6.killed6 
		    && Enemyscript6.killed && enemyscript7.killed && enemyscript9.killed 
		    && EnemyScriptnew_1.killed &&  Enemyscriptnew_2.killed
		    && Enemyscriptnew_3.killed && EnemyScriptnew_4.killed && EnemyScriptnew_5.killed 
		    ){
			// The Missions screen checks this key to reveal its third mission button.
			PlayerPrefs.SetInt ("level2",1);
			m2.enabled=true;
			if (!Missionsuccessful.gameObject.activeSelf)
				m2.Play();

			
			// Update keeps running at time scale 0, so this block repeats every frame, and the
			// activeSelf check above plays the sound only once.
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
