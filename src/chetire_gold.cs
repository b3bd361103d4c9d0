using UnityEngine;

public class chetire_gold : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Level number is read once at start; the gold below is refreshed every frame.
		GameObject.Find("uroven").GetComponent<TextMesh>().text = "Level: "+GameObject.Find("peremennie").GetComponent<perem>().lvl_game.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh>().text = (GameObject.Find("peremennie").GetComponent<perem>().gold).ToString();
	}
}
