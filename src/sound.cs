/*
 * Destroys its object once the tm countdown, in seconds, reaches zero.
 */
using UnityEngine;

public class sound : MonoBehaviour {
	public float tm;
	void Update () {
		tm-=Time.deltaTime;
		if (tm<=0)
			Destroy(gameObject);
	
	}
}
