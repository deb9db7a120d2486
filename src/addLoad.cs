using UnityEngine;

public class addLoad : MonoBehaviour {
	public GameObject banner;
	public GameObject interstitial;
	// Use this for initialization
	void Start () {
		// The banner object must carry an AdmobVNTIS component, or GetComponent returns null and
		// this call throws.
		banner.GetComponent<AdmobVNTIS>().showBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
