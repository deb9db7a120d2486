/*
 * On a click, sets margins 0.1 and 0.0 on the AdmobVNTIS component found at Start, then applies a
 * single bottom-alignment rule.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour
{
    private AdmobVNTIS AdmobVNTISScript;

    // Use this for initialization
    void Start()
    {
        AdmobVNTISScript = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown()
    {
        AdmobVNTISScript.setMargins(0.1f, 0.0f);
        AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[1];
        rules[0] = AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM;
        // The count passed with the rules array is 1, matching its length.
        AdmobVNTISScript.setRules(rules, 1);
    }
}
