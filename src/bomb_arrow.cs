/*
 * Explosive arrow that flies like the plain arrow and expires after one second. On its first enemy
 * hit it plays a sound, spawns the fire prefab at its position, pushes the enemy along x and deals
 * attack damage.
 */
using UnityEngine;

public class bomb_arrow : MonoBehaviour {
	float x;
	float y;
	float tm=0;
	float attak_str;
	float ottalk;
	public GameObject fire;
	public GameObject sound;
	void Start () {
		ottalk = GameObject.Find("peremennie").GetComponent<perem>().tolchok;
		attak_str = GameObject.Find("peremennie").GetComponent<perem>().attak_str;
		// Same speed mapping as the plain arrow: 200 at z=180, falling to 0 at 90 or 270.
		x = 200*(1-Mathf.Abs(transform.rotation.eulerAngles.z-180)/90);
		y = x*Mathf.Tan(transform.rotation.eulerAngles.z/57.32f);
	}
	
	// Update is called once per frame
	void Update () {
		tm=tm+Time.deltaTime;
		if(tm>1)
		{
			Destroy(gameObject);
		}
		transform.position=new Vector3(transform.position.x+x*Time.deltaTime,transform.position.y+y*Time.deltaTime,transform.position.z);
	}
	void OnTriggerEnter2D(Collider2D other) 
	{			
		if (other.tag == "enamy") { 
			Instantiate(sound);
			Instantiate (fire,new Vector3(transform.position.x,transform.position.y,transform.position.z),Quaternion.Euler(0,0,0));
			other.gameObject.transform.position = new Vector3 (other.gameObject.transform.position.x + ottalk, other.gameObject.transform.position.y, other.gameObject.transform.position.z);
			// Unity runs Destroy at the end of the frame, so the damage line after it still runs.
			Destroy (gameObject);
			other.gameObject.GetComponent<hero> ().hp-=attak_str;
		}
	}
}
