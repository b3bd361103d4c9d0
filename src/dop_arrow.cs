/*
 * Moves a projectile for one second in a direction taken from its z rotation; on hitting an
 * "enamy" it pushes the target along x, subtracts damage scaled by the attak component's dop_arrow
 * factor, and disappears.
 */
using UnityEngine;

public class dop_arrow : MonoBehaviour {
	private float x;
	private float y;
	private float tm;
	private float attak_str;
	private float ottalk;
	private float probiv;
	public GameObject blood;
	// Use this for initialization
	void Start () {
		attak_str = GameObject.Find("peremennie").GetComponent<perem>().attak_str * GameObject.Find("ATTAK").GetComponent<attak>().dop_arrow;
		ottalk = GameObject.Find("peremennie").GetComponent<perem>().tolchok*GameObject.Find("ATTAK").GetComponent<attak>().dop_arrow;

		// Speed along x is 200 at z = 180 and falls to 0 at 90 or 270, and y = x·tan(z), where
		// 57.32 turns degrees into radians; z = 135 gives x = 100, y = -100.
		x = 200*(1-Mathf.Abs(transform.rotation.eulerAngles.z-180)/90);
		y = x*Mathf.Tan(transform.rotation.eulerAngles.z/57.32f);
		

	}
	
	// Update is called once per frame
	void Update () {
		tm+=Time.deltaTime;
		if (tm > 1) 
			Destroy(gameObject);
		transform.position = new Vector3(transform.position.x+x*Time.deltaTime,transform.position.y+y*Time.deltaTime,
		                                 transform.position.z);
	}
	void OnTriggerEnter2D(Collider2D other)
	{

		if (other.tag == "enamy") 
		{
			other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x+ottalk,other.gameObject.transform.position.y,
			                                                  other.gameObject.transform.position.z);
			other.gameObject.GetComponent<hero>().hp -= attak_str;
			Destroy(gameObject);
		}
	}
		
}
