/*
 * Manages a choice among four slots, and charge regeneration for slots 2 to 4. select hides every
 * s object, then shows the chosen one and records it in videleno. Start reads starting counts and
 * recovery times from the perem component on "peremennie", keeps the counts as caps, and selects
 * slot 1. Each frame, Update advances the recovery timers and adds a charge when a timer passes
 * its recovery time. If the chosen slot has no charges left, it falls back to slot 1 and tells
 * attak on "ATTAK" to select arrow 1. It then scales o2 to o4 to show the spent charges.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;

public class zarad : MonoBehaviour { 
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject s4;

    public GameObject o1;
    public GameObject o2;
    public GameObject o3;
    public GameObject o4;

	public int k2;
	public int k3;
	public int k4;

	private int mk2;
	private int mk3;
	private int mk4;

	private float tm2;
	private float tm3;
	private float tm4;

	private float vost2;
	private float vost3;
	private float vost4;

	public int videleno = 1;

	/// <summary>
	/// Shows or hides a1 by setting its scale to one or zero; the object stays active either way.
	/// </summary>
	public void videlenie(GameObject a1,bool videlit){
		if (videlit) {
			a1.transform.localScale = new Vector3(1,1,1);
		} else {
			a1.transform.localScale = new Vector3(0,0,0);
		}
	}

	/// <summary>
	/// A numb outside 1 to 4 hides all four objects and leaves videleno unchanged.
	/// </summary>
	public void select(int numb){
		videlenie (s1,false);
		videlenie (s2,false);
		videlenie (s3,false);
		videlenie (s4,false);
		if (numb == 1) {
			videlenie (s1,true);videleno = 1;
		}
		if (numb == 2) {
			videlenie (s2,true);videleno = 2;
		}
		if (numb == 3) {
			videlenie (s3,true);videleno = 3;
		}
		if (numb == 4) {
			videlenie (s4,true);videleno = 4;
		}
	}

	// Use this for initialization
	void Start () {
	
		vost2 = GameObject.Find ("peremennie").GetComponent<perem> ().s2_vost;
		vost3 = GameObject.Find ("peremennie").GetComponent<perem> ().s3_vost;
		vost4 = GameObject.Find ("peremennie").GetComponent<perem> ().s4_vost;

		k2 = GameObject.Find ("peremennie").GetComponent<perem>().s2;
		k3 = GameObject.Find ("peremennie").GetComponent<perem>().s3;
		k4 = GameObject.Find ("peremennie").GetComponent<perem>().s4;
		// The starting counts also serve as the caps, so regeneration never raises a count above
		// its starting value.
		mk2 = k2;
		mk3 = k3;
		mk4 = k4;
		select (1);
	}


	// Update is called once per frame
	void Update () {
		// A special's timer runs only while it is not selected and below its cap, so the special
		// in use never regains charges.
		if (videleno != 2 && k2 < mk2) {
			tm2 += Time.deltaTime;
		}
		if (videleno != 3 && k3 < mk3) {
			tm3 += Time.deltaTime;
		}
		if (videleno != 4 && k4 < mk4) {
			tm4 += Time.deltaTime;
		}

		// The timer resets to zero, which drops any time past vost2, so a slot gains at most one
		// charge per frame.
		if (tm2 > vost2 && k2 < mk2) {
			k2++;
			tm2 = 0;
		}
		if (tm3 > vost3 && k3 < mk3) {
			k3++;
			tm3 = 0;
		}
		if (tm4 > vost4 && k4 < mk4) {
			k4++;
			tm4 = 0;
		}

		if (videleno == 2 && k2 <= 0) {
			select (1);
			GameObject.Find ("ATTAK").GetComponent<attak> ().selectarrow (1);
		}
		if (videleno == 3 && k3 <= 0) {
			select (1); 
			GameObject.Find ("ATTAK").GetComponent<attak> ().selectarrow (1);
		}
		if (videleno == 4 && k4 <= 0) {
			select (1); 
			GameObject.Find ("ATTAK").GetComponent<attak> ().selectarrow (1);
		}

		// The height is the spent fraction, so with k2 = 1 and mk2 = 4 the y scale is 0.75.
		o2.transform.localScale = new Vector3 (1,1 - ((float)k2 / mk2),1);
		o3.transform.localScale = new Vector3 (1,1 - ((float)k3 / mk3),1);
		o4.transform.localScale = new Vector3 (1,1 - ((float)k4 / mk4),1);
	}
}
