/*
 * On a click, calls showInterstitial on the AdmobVNTIS_Interstitial component that Start fetches
 * from the object named AdmobVNTISInterstitialObject.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	private AdmobVNTIS_Interstitial AdmobVNTISScriptInterstitial;

	// Use this for initialization
	void Start ()
    {
        AdmobVNTISScriptInterstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}

	void OnMouseDown()
    {
        AdmobVNTISScriptInterstitial.showInterstitial();
    }
}
