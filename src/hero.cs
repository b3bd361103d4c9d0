/*
 * Drives an enemy that walks left toward the wall "stena2", stops once past attak_range to strike
 * the wall's hp at a random interval, and walks again if pushed back or the wall falls. Arrows
 * lower hp and add burn, shown by a health bar and blood, and zero hp spawns the die object.
 */
using UnityEngine;

public class hero : MonoBehaviour
{
	public float speed;
	public float hp;
	public float attak;
	public float attak_range;
	public float burn_dmg;
	private Animator anim;
	public GameObject die;
	public GameObject blood;
	public GameObject sound_sw;
	private stena st;
	private GameObject op_lf;
	private GameObject lf;
	private float max_hp;
	private float tm;
	private float zap_hp;
	private bool went = true;
	private float tmburn;
	private float attak_speed;
	// Use this for initialization
	void Start ()
	{
		attak_speed = Random.Range(1f,2.2f);
		speed *= GameObject.Find("peremennie").GetComponent<perem>().speed;
		attak *= GameObject.Find("peremennie").GetComponent<perem>().koef_attak;
		hp *= GameObject.Find("peremennie").GetComponent<perem>().koef_hp;
		// Integer Random.Range excludes its upper bound, so ranges between -40 and -10 shift by
		// -5.6, 0 or 5.6, and ranges above -10 by -4, 0, 4 or 8.
		if (attak_range>-40 && attak_range<-10)
		attak_range += Random.Range(-1,2)*5.6f;
		else if (attak_range > -10)
			attak_range += Random.Range(-1,3)*4;
		st = GameObject.Find("stena2").GetComponent<stena>();
		anim = GetComponentInChildren<Animator>();
		anim.speed = speed;
		max_hp = hp;
		zap_hp = hp;
		op_lf = transform.Find("life/opora_lf").gameObject;
		lf = transform.Find("life").gameObject;
		// The health bar is pushed to z -300 and only brought to 0 after the first hp change.
		lf.transform.localPosition = new Vector3(lf.transform.localPosition.x,lf.transform.localPosition.y,-300);
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (burn_dmg>0){
		tmburn+=Time.deltaTime;
		if (tmburn>0.5){
			hp-=burn_dmg;
			tmburn = 0;
		}
	}
		if (zap_hp!=hp){
			// Bar width is hp / max_hp, e.g. 25 of 50 gives half scale.
			op_lf.transform.localScale = new Vector3(hp/max_hp,1,1);
			lf.transform.localPosition = new Vector3(lf.transform.localPosition.x,lf.transform.localPosition.y,0);
			zap_hp = hp;
			GameObject go = (GameObject) Instantiate(blood,new Vector3(transform.position.x+Random.Range(-0.3f,2f),transform.position.y+Random.Range(-0.3f,2f),95),Quaternion.Euler(0,0,0));
			float kas = Random.Range(0.4f,1.2f);
			go.transform.localScale = new Vector3(kas,kas,1);

		}
				if (transform.position.z<90) 
				{
						transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 3 * speed * Time.deltaTime);
				}
				if (hp<=0)
				{
						
				Instantiate(die,new Vector3(transform.position.x,transform.position.y,transform.position.z),Quaternion.Euler(0,0,0));
						Destroy(gameObject);
				}

				if (went)
				{

						if (transform.position.x<attak_range && st.hp>0)
						{
								went = false;
								Instantiate(sound_sw);
								anim.SetInteger("zn",1);


						}
						// Movement still runs in the frame the unit stops, so it ends one step
						// past attak_range.
						transform.position = new Vector3(transform.position.x - 5*speed*Time.deltaTime,transform.position.y,
		                                 transform.position.z);

				}
				else
						{
								// Arrow knockback adds to x, which can carry the unit back beyond
								// attak_range and restart the walk.
								if (st.hp<=0||transform.position.x>attak_range)
								{
										went = true;
										anim.SetInteger("zn",0);
								}


						tm+=Time.deltaTime;
						if (tm>attak_speed)
						{
								st.hp-=attak;
								tm = 0;
								// Swing sounds stop spawning while 15 or more objects tagged "snd"
								// exist.
								if (GameObject.FindGameObjectsWithTag("snd").Length<15)
							Instantiate(sound_sw);
						}
								}


		}
		
}
