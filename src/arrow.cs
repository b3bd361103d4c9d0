/*
 * Projectile that flies along its spawn angle and is destroyed after one second. On hitting an
 * enemy-tagged collider it plays a sound, pushes the enemy along x by perem.tolchok and subtracts
 * attack strength from its hero hp. With piercing unlocked it survives one hit.
 */
using UnityEngine;

public class arrow : MonoBehaviour {
	float x;
	float y;
	float tm=0;
	float attak_str;
	float ottalk;
	float probiv;
	public GameObject blood;
	public GameObject sound;
	void Start () {
		// Piercing applies only above level 1; otherwise probiv stays 0 and the first hit destroys
		// the arrow.
		if(GameObject.Find("peremennie").GetComponent<perem>().lvl_probiv>1)
		{
			probiv = GameObject.Find("peremennie").GetComponent<perem>().probivanie;
		}
		ottalk = GameObject.Find("peremennie").GetComponent<perem>().tolchok;
		attak_str = GameObject.Find("peremennie").GetComponent<perem>().attak_str;
		// Speed x is 200 at z=180 and falls linearly to 0 at 90 or 270, and y = x·tan(z), using
		// 57.32 degrees per radian. For z=225: x=100 and y=100.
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
			Instantiate (sound);
			other.gameObject.transform.position = new Vector3 (other.gameObject.transform.position.x + ottalk, other.gameObject.transform.position.y, other.gameObject.transform.position.z);
			other.gameObject.GetComponent<hero> ().hp-=attak_str;
			if(probiv>0)
			{
				// Scales damage for the next hit and clears probiv, so only one extra hit passes.
				attak_str*=probiv;
				probiv=0;
			}
			else{
				Destroy (gameObject);
			}
		}
	}
}
