/*
 * On a click, builds a two-entry rule array, left-aligned and vertically centred, and passes it to
 * setRules on the AdmobVNTIS component that Start found.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour
{
    private AdmobVNTIS AdmobVNTISScript;

    // Use this for initialization
    void Start()
    {
        AdmobVNTISScript = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown()
    {
        AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[2];
        rules[0] = AdmobVNTIS.Rules.ALIGN_PARENT_LEFT;
        rules[1] = AdmobVNTIS.Rules.CENTER_VERTICAL;
        // The count 2 matches the array length built above.
        AdmobVNTISScript.setRules(rules, 2);
    }
}
