/*
 * Info panel for the castle-hp upgrade. Start builds localized lines for current hp and for next
 * hp (current plus 5), and a cost of 125 + 125·lvl_hp. Update writes these to four text meshes
 * when the selection changes or the first text no longer matches.
 */
using UnityEngine;

public class but_menu : MonoBehaviour {

	public GameObject a;
	public GameObject tx1;
	public GameObject tx2;
	public GameObject tx3;
	public GameObject tx4;
	private GameObject a2;
	public string t1;
	public string t2;
	public string t3;
	public int lvl;
	public int gold;
	void Start () {
		// Keeps the inspector object as the previous selection and selects hp, so the first Update
		// highlights hp.
		a2 = a;
		a = GameObject.Find("hp");
		SmartLocalization.LanguageManager.Instance.ChangeLanguage(GameObject.Find("peremennie").GetComponent<perem>().lang);
				t1 = SmartLocalization.LanguageManager.Instance.GetTextValue("thislvl")+": "+GameObject.Find("peremennie").GetComponent<perem>().hp;
				t2 = SmartLocalization.LanguageManager.Instance.GetTextValue("nextlvl")+": "+(GameObject.Find("peremennie").GetComponent<perem>().hp+5f);
				t3 = SmartLocalization.LanguageManager.Instance.GetTextValue("caltlehp");
		// For example, lvl_hp 2 gives 375 gold.
		gold = 125+125*GameObject.Find("peremennie").GetComponent<perem>().lvl_hp;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(a2!=a || tx1.GetComponent<TextMesh>().text.Equals(t1) == false)
		{
	
			// Hides the old selection's marker first, then shows the new one at full scale.
			if(a2!=null)
			a2.transform.FindChild("menu_select").localScale = new Vector3(0f,0f,1f);
			a2 = a;
			a.transform.FindChild("menu_select").localScale = new Vector3(1f,1f,1f);
			tx1.GetComponent<TextMesh>().text = t1;
			tx2.GetComponent<TextMesh>().text = t2;
			tx3.GetComponent<TextMesh>().text = t3;
			tx4.GetComponent<TextMesh>().text = gold.ToString();

		}
	}
}
