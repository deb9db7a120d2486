/*
 * On a click on this object's collider, calls hideBanner on the AdmobVNTIS component that Start
 * finds by object name.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour
{
    private AdmobVNTIS AdmobVNTISScript;

	// Use this for initialization
	void Start ()
    {
        AdmobVNTISScript = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}

    void OnMouseDown()
    {
        AdmobVNTISScript.hideBanner();
    }
}
