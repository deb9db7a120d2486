/*
 * Polls the global outcome flags every frame and freezes the game with the game-over screen or the
 * mission-success screen. Losing is fpc.killed, and winning requires every listed enemy script's
 * static killed flag to be true. An interstitial ad is shown at most once, guarded by addCheck.
 * The button handlers load a scene and restore the time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameover3 : MonoBehaviour {
	public Image gameover;
	public Image Missionsuccessful;
	public GameObject joystick;
	public Button fire;
	public AudioSource m1;
	public AudioSource m2;
	public bool addCheck;
	public GameObject interstitial;
	
	// Use this for initialization
	void Start () 
	{
		gameover.gameObject.SetActive (false);
		Missionsuccessful.gameObject.SetActive (false);
		interstitial = GameObject.Find ("AdmobVNTISInterstitialObject");
	}

	
	// Update is called once per frame
	void Update () 
	{
	if (fpc.killed == true) {
			m1.enabled = true;
			// The activeSelf check is true only before the image is first shown, so the sound
			// starts once.
			if (!gameover.gameObject.activeSelf)
				m1.Play ();
			// Update keeps running at timeScale 0, so this block repeats every frame after death; the
			// sound starts only on its first frame.
			Time.timeScale = 0;
			gameover.gameObject.SetActive (true);
			joystick.gameObject.SetActive (false);
			fire.gameObject.SetActive (false);
			if (addCheck) 
			{
				addCheck = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}

			
		}
		if(Enemy.killed == true && enemy2.killed == true && Enemy4.killed4 == true && enemytroop5.killed5 ==true  && enemytroop6.killed6 == true && Enemyscript6.killed == true 
			&& enemyscript7.killed && enemyscript9.killed && Enemyscript10.killed && Enemyscript11.killed && Enemyscript12.killed 
		   && EnemyScriptnew_1.killed && Enemyscriptnew_2.killed && Enemyscriptnew_3.killed && EnemyScriptnew_4.killed && EnemyScriptnew_5.killed)
		{
			// This saves the level3 unlock in PlayerPrefs, and it is written again on every frame
			// that the win condition holds.
			PlayerPrefs.SetInt("level3",1);
			m2.enabled = true;
			if (!Missionsuccessful.gameObject.activeSelf)
				m2.Play ();
			Time.timeScale = 0;
			Missionsuccessful.gameObject.SetActive (true);
			joystick.gameObject.SetActive (false);
			fire.gameObject.SetActive (false);
			// Clearing addCheck before the call keeps the repeated per-frame execution from
			// showing the ad again.
			if (addCheck) 
			{
				addCheck = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}
		}
	}
	public void gamerestart()
	{
		Application.LoadLevel (Application.loadedLevel);
		// The time scale is global and survives the scene load, so it has to return to 1 or the
		// reloaded scene would start frozen.
		Time.timeScale = 1;
	}
	public void gamequit()
	{
		Application.LoadLevel ("menu");
		Time.timeScale = 1;
	}

	public void Nextmission()
	{
		Application.LoadLevel ("Missions");
		Time.timeScale = 1;
	}
}
