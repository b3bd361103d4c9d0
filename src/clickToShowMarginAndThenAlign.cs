/*
 * A click sets banner margins to 0.1 and 0, then applies one rule that aligns the banner to its
 * parent's bottom, passing the array with its count.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	AdmobVNTIS admob;
	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
               admob.setMargins(0.1f,0f);
		AdmobVNTIS.Rules[] rulesToApply = new AdmobVNTIS.Rules[1];
		rulesToApply[0] = AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM;
		admob.setRules(rulesToApply,1);
	} 

	 
}
