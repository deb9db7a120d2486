/*
 * On a click, passes margins 0.3 and 0.3 to setMargins on the AdmobVNTIS component that Start
 * looks up by object name.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour
{
    private AdmobVNTIS AdmobVNTISScript;

    // Use this for initialization
    void Start()
    {
        AdmobVNTISScript = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown()
    {
        AdmobVNTISScript.setMargins(0.3f, 0.3f);
    }
}
