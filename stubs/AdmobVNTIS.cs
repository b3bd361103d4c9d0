// Ad stand-in for the banner and interstitial ad plug-in: no ad is served. Each call is recorded in
// calls and logged.
using System.Collections.Generic;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public static List<string> calls = new List<string>();

	internal static void record(string call)
	{
		calls.Add(call);
		Debug.Log("ad: " + call);
	}

	public void showBanner() { record("showBanner"); }
	public void hideBanner() { record("hideBanner"); }
	public void setMargins(float x, float y) { record("setMargins " + x + " " + y); }
	public void setRules(Rules[] rules, int count)
	{
		string s = "setRules";
		for (int i = 0; i < count; i++)
			s += " " + rules[i];
		record(s);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial() { AdmobVNTIS.record("showInterstitial"); }
	public void showInterstitialImmediately() { AdmobVNTIS.record("showInterstitialImmediately"); }
}
