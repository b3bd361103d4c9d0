/*
 * Turret that fires its arrow prefab every porog seconds and destroys itself once the stena2
 * wall's hp is zero or less.
 */
using UnityEngine;

public class auto_attak : MonoBehaviour {
	Quaternion qua;
	float tm=0;
	float porog;

	public GameObject arrow;
	public GameObject stena;
	// Use this for initialization
	void Start () {
		stena = GameObject.Find("stena2");
		porog = 1f;
		// Subtracting 90 undoes the +90 turn given to turrets when they are placed.
		qua=Quaternion.Euler(0,0,transform.rotation.eulerAngles.z-90);
	}
	
	// Update is called once per frame
	void Update () {
		tm=tm+Time.deltaTime;
		if(tm>porog)
		{
			tm=0;
		Instantiate (arrow,new Vector3(transform.position.x,transform.position.y,0), qua);
		}
		if(stena.GetComponent<stena>().hp<=0)
		{
			Destroy(gameObject);
		}
	}
}
