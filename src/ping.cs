/*
 * Shows each frame's deltaTime for 120 seconds, then once shows p, a running average in which each
 * new frame weighs half.
 */
using UnityEngine;

public class ping : MonoBehaviour {
	private float p;
	private float t;
	private bool a = false;
	// Update is called once per frame
	void Update () {
		t+=Time.deltaTime;
		if (t>120&&!a){
			GetComponent<TextMesh>().text = "middle fps: "+p;
			a = true;

		}
		p=(p+Time.deltaTime)/2;
		if (t < 120){
		GetComponent<TextMesh>().text = "fps: "+ Time.deltaTime.ToString();
		}
	}
}
