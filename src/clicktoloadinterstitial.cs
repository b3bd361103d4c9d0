/*
 * A click shows the interstitial at once through the AdmobVNTIS_Interstitial component looked up
 * by name in Start.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	AdmobVNTIS_Interstitial interstitial;
	
	// Use this for initialization
	void Start () {
		interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
		
	}
	
	void OnMouseDown () {
		
		interstitial.showInterstitialImmediately();

	}
}
