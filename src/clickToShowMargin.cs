/*
 * A click passes margins of 0.3 and 0.3 to the AdmobVNTIS component found in Start.
 */
using UnityEngine;

  
 
public class clickToShowMargin : MonoBehaviour {
	AdmobVNTIS admob;
	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
               admob.setMargins(0.3f,0.3f);
	}  
}
