/*
 * A click applies two layout rules through AdmobVNTIS: align to the parent's left and center
 * vertically. The count passed matches the array length.
 */
using UnityEngine;

   
 
public class clickToShowRules : MonoBehaviour {
	AdmobVNTIS admob;
	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
		AdmobVNTIS.Rules[] rulesToApply = new AdmobVNTIS.Rules[2];
		rulesToApply[0] = AdmobVNTIS.Rules.ALIGN_PARENT_LEFT;
		rulesToApply[1] = AdmobVNTIS.Rules.CENTER_VERTICAL;
		admob.setRules(rulesToApply,2);
	} 	
    
}
