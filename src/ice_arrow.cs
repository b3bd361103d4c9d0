/*
 * Flies like the other arrows; a hit plays a sound, attaches three ice effects, multiplies the
 * enemy's speed by s3_slow, knocks it back and subtracts damage, and with piercing unlocked the
 * arrow survives one hit.
 */
using UnityEngine;

public class ice_arrow : MonoBehaviour {
	private float x;
	private float y;
	private float tm;
	private float attak_str;
	private float slow_str;
	private float ottalk;
	private float probiv;
	public GameObject ice;
	public GameObject sound;
	// Use this for initialization
	void Start () {
		// As in fire_arrow, probiv stays 0 unless lvl_probiv exceeds 1.
		if (GameObject.Find("peremennie").GetComponent<perem>().lvl_probiv > 1)
		probiv = GameObject.Find("peremennie").GetComponent<perem>().probivanie;
		ottalk = GameObject.Find("peremennie").GetComponent<perem>().tolchok;
		slow_str = GameObject.Find("peremennie").GetComponent<perem>().s3_slow;
		attak_str = GameObject.Find("peremennie").GetComponent<perem>().attak_str;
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
			Instantiate(sound);
			addice(other);
			addice(other);
			addice(other);
			// Slows compound: with the default 0.5, two hits leave a quarter speed; hero uses
			// speed for walking and depth movement, while its animator speed keeps the value set
			// in Start.
			other.gameObject.GetComponent<hero>().speed*=slow_str;
			other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x+ottalk,other.gameObject.transform.position.y,other.gameObject.transform.position.z);
			other.gameObject.GetComponent<hero>().hp -= attak_str;
			// Only damage is scaled for the pierced target; the slow factor stays the same.
			if (probiv>0){
				attak_str*=probiv;
				probiv = 0;
			}
			else
				Destroy(gameObject);
		}
	}
	public void addice (Collider2D other)
	{
		// Ice effects take the arrow's z rather than the enemy's.
		GameObject go = (GameObject) Instantiate(ice,new Vector3(other.gameObject.transform.position.x+Random.Range(-1f,1f),other.gameObject.transform.position.y+Random.Range(0.1f,3.5f),
		                                                               transform.position.z), Quaternion.Euler(0,0,0));
		go.transform.parent=other.gameObject.transform.FindChild("opora_hero");
	}
}
