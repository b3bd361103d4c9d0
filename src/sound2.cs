/*
 * Like sound, counts tm down to destroy its object, but survives scene loads meanwhile.
 */
using UnityEngine;

public class sound2 : MonoBehaviour {
	public float tm;
	void Start () {
		DontDestroyOnLoad(gameObject);
		
	}

	void Update () {
		tm-=Time.deltaTime;
		if (tm<=0)
			Destroy(gameObject);
		
	}
}
