using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any left mouse press loads scene "2".
		if (Input.GetMouseButton(0)){
		Application.LoadLevel ("2");
		}
	}
}
