/*
 * Component with an empty Update method, so it does no work each frame.
 */
using UnityEngine;

public class HUDFPS : MonoBehaviour {
	
	void Update() {
     
}
	}
