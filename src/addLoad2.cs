using UnityEngine;

public class addLoad2 : MonoBehaviour {
	public GameObject interstitial;

	// Use this for initialization
	void Start () {
		// The interstitial shows on every start of this object, with no one-shot flag.
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
