/*
 * Once perem holds a language code, switches SmartLocalization to it and refreshes the t1 and t2
 * labels from the "Play" and "Language" keys.
 */
using UnityEngine;
using SmartLocalization;
public class lang : MonoBehaviour {
	public GameObject t1;
	public GameObject t2;
	private bool check;
	private LanguageManager lm;


	// Use this for initialization
	void Start () {
		lm = LanguageManager.Instance;
	}
	public void chlg (){
	t1.GetComponent<TextMesh>().text = lm.GetTextValue("Play");
	t2.GetComponent<TextMesh>().text = lm.GetTextValue("Language");

	}
	// Update is called once per frame
	void Update () {
	// check makes the switch happen once per instance.
	if (!check && GameObject.Find("peremennie").GetComponent<perem>().lang!=null) {
			lm.ChangeLanguage(GameObject.Find("peremennie").GetComponent<perem>().lang);

			check = true;
			chlg();
	}
	}
}
