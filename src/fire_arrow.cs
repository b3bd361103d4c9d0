/*
 * Flies like dop_arrow, but a hit also plays a sound, attaches three flame effects and adds burn
 * damage that hero applies over time; with piercing unlocked the arrow survives one hit at reduced
 * strength.
 */
using UnityEngine;

public class fire_arrow : MonoBehaviour {
	private float x;
	private float y;
	private float tm;
	private float attak_str;
	private float burn_str;
	private float ottalk;
	private float probiv;
	public GameObject fire;
	public GameObject sound;
	// Use this for initialization
	void Start () {
		// Piercing needs lvl_probiv above 1; otherwise probiv stays 0 and the first hit destroys
		// the arrow.
		if (GameObject.Find("peremennie").GetComponent<perem>().lvl_probiv > 1)
		probiv = GameObject.Find("peremennie").GetComponent<perem>().probivanie;
		ottalk = GameObject.Find("peremennie").GetComponent<perem>().tolchok;
		attak_str = GameObject.Find("peremennie").GetComponent<perem>().attak_str;
		burn_str = GameObject.Find("peremennie").GetComponent<perem>().s2_burn;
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
			addfire(other);
			addfire(other);
			addfire(other);

			other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x+ottalk,other.gameObject.transform.position.y,other.gameObject.transform.position.z);
			other.gameObject.GetComponent<hero>().hp -= attak_str;
			// burn_dmg accumulates, so each hit raises the amount hero subtracts every half
			// second.
			other.gameObject.GetComponent<hero>().burn_dmg += burn_str;
			// The first pierce scales both strengths by probiv, e.g. 2 × 0.2 = 0.4 for the next
			// target, and clears probiv so the second hit destroys the arrow.
			if (probiv>0){
				attak_str*=probiv;
				burn_str*=probiv;
				probiv = 0;
				}
				else
					Destroy(gameObject);
		}
	}
		public void addfire (Collider2D other)
		{
			GameObject go = (GameObject) Instantiate(fire,new Vector3(other.gameObject.transform.position.x+Random.Range(-1f,0.5f),other.gameObject.transform.position.y+Random.Range(0.1f,3.5f),
		                                                                           other.gameObject.transform.position.z), Quaternion.Euler(0,0,0));
			// Parenting to the enemy's "opora_hero" child makes the flame follow the enemy as it
			// moves.
			go.transform.parent=other.gameObject.transform.FindChild("opora_hero");
		}
}
