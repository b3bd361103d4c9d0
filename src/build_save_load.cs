using UnityEngine;

public class build_save_load : MonoBehaviour 
{

	public autoat[] aut = new autoat[6];
	// Use this for initialization
	void Start () 
	{
		// Takes perem's array itself, not a copy, so the six-slot array set above is dropped.
		aut = GameObject.Find
			("peremennie").GetComponent<perem>().aut;
	}
}
