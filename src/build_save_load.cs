using UnityEngine;

public class build_save_load : MonoBehaviour 
{

	public autoat[] aut = new autoat[6];
	public GameObject obj; // турель
	// Use this for initialization
	void Start () 
	{
		// Takes perem's array itself, not a copy, so the six-slot array set above is dropped.
		aut = GameObject.Find
			("peremennie").GetComponent<perem>().aut;
		float c = 0;
		// A turret for each built slot, where uprava2 lays the slots out, turned to angle + 90 so
		// that auto_attak fires along the stored angle.
		for (int b = 0; b < aut.Length; b++){
			if (b > 2){
				c = -6;
			}
			if (aut[b].build){
				Instantiate (obj, new Vector3 (-55.8f, 27 - 7.5f * b + c, 0), Quaternion.Euler(0,0,aut[b].angle + 90));
			}
		}
	}
}
