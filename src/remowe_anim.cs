using UnityEngine;

public class remowe_anim : MonoBehaviour {
	
	private float tm;

	// Update is called once per frame
	void Update () {
		tm+=Time.deltaTime;
		if (tm>0.5)
		{
			Destroy(GetComponent<Animator>());
			Destroy(this);
		}
	
	}
}
