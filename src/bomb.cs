/*
 * Blast area that lasts 0.2 seconds. Any enemy entering its trigger in that time loses
 * perem.s4_bomb hp, and then the parent object is destroyed.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	float tm = 0;
	float boom_str;
	void Start () {
		boom_str = GameObject.Find("peremennie").GetComponent<perem>().s4_bomb;
	}
	
	// Update is called once per frame
	void Update () {
		tm=tm+Time.deltaTime;
		if(tm>0.2f){
			Destroy(transform.parent.gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag=="enamy")
		{
			other.gameObject.GetComponent<hero>().hp-=boom_str;
		}
	}
}
