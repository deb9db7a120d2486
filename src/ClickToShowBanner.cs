/*
 * On a click, calls showBanner on the AdmobVNTIS component found at Start, then writes text into
 * this object's GUIText.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour
{
    private AdmobVNTIS AdmobVNTISScript;

	// Use this for initialization
	void Start ()
    {
        AdmobVNTISScript = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}

    void OnMouseDown()
    {
        AdmobVNTISScript.showBanner();
        // Shows 0.3 of the screen width and height; a 1280 by 720 screen gives "384 216".
        GetComponent<GUIText>().text = (0.3 * Screen.width) + " " + (0.3 * Screen.height);
    }
}
