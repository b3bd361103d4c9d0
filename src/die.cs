using UnityEngine;

public class die : MonoBehaviour {
	private float tm2;

	// Use this for initialization
	void Start () {
		// Runs once per corpse, so each kill lowers the spawner's live count by one and adds the
		// kill reward.
		GameObject.Find("spawn").GetComponent<spawn>().ksp--;
		// Reward grows with level: at level 4 a kill adds 20 + 4*1.5 = 26 bonus gold.
		GameObject.Find("peremennie").GetComponent<perem>().dop_gold+=20+ 
			                                                             GameObject.Find("peremennie").GetComponent<perem>().lvl_game*1.5f;
	}
	// Update is called once per frame
	void Update () {
		tm2+= Time.deltaTime;
		// The corpse object lives half a second, long enough for its effect to play.
		if (tm2>.5) 
			Destroy(gameObject);
	}
}
