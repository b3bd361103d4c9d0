using UnityEngine;

public class gold : MonoBehaviour {
	private float z;
	private perem per;
	private TextMesh tm;
	// Use this for initialization
	void Start () {
		per = GameObject.Find("peremennie").GetComponent<perem>();
		tm = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		// Text is rebuilt only when the bonus gold changes, and is shown truncated to a whole
		// number.
		if (z!=per.dop_gold){
			tm.text = ((int)per.dop_gold).ToString();
			z=per.dop_gold;
		}

	}
}
