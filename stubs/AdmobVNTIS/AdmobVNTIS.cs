// Stand-in for the ad service's plugin, not the plugin itself: a behaviour with only the members
// that src/ calls. No ad is shown; each call logs the ad call that it stands for, with its values.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public void showBanner()
	{
		Debug.Log("ad: show banner");
	}

	public void hideBanner()
	{
		Debug.Log("ad: hide banner");
	}

	public void setMargins(float horizontal, float vertical)
	{
		Debug.Log("ad: banner margins " + horizontal + " " + vertical);
	}

	public void setRules(Rules[] rules, int count)
	{
		Debug.Log("ad: banner rules " + string.Join(" ", rules.Take(count)));
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial()
	{
		Debug.Log("ad: show interstitial");
	}
}
