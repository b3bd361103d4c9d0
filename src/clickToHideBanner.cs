/*
 * A click on this object hides the banner through the AdmobVNTIS component found in Start.
 */
using UnityEngine;

  

public class clickToHideBanner : MonoBehaviour {
	AdmobVNTIS admob;
	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
		admob.hideBanner();
	}
}
