using UnityEngine;

/// <summary>
/// Builds one selector per aut entry and keeps the active one highlighted.
/// </summary>
public class uprava2 : MonoBehaviour {
	public GameObject a; // выбранный юнит для кулинов
	public GameObject obj; // кулин юнита
	private GameObject a2; // общая ссылка
	public GameObject menus; // меню уровня юнита
	public GameObject tx1; // отображение текстур
	public GameObject tx2; 
	public GameObject tx3;
	public GameObject tx4;
	public GameObject tx5;
	public GameObject[] mas_obj = new GameObject[6]; // массив младших юнитов
	// Use this for initialization
	void Start () {
		a2 = a;
		float c = 0;
		for (int b = 0; b < GameObject.Find("peremennie").GetComponent<perem>().aut.Length; b++){ // проходимся циклами по количеству юнитов
			// Entries from index 3 on are shifted 6 units lower, so the fourth onward sit in a
			// second group.
			if (b > 2){ // замена кулинов с первой строки на вторую
				c = -6;
			}
			// y = 27 - 7.5 * b + c, e.g. b = 3 gives 27 - 22.5 - 6 = -1.5. The rotation follows
			// the stored angle plus 90°.
			GameObject kol = (GameObject) Instantiate (obj, new Vector3 (-55.8f, 27 - 7.5f * b + c , 0), Quaternion.Euler(0,0,GameObject.Find("peremennie").GetComponent<perem>().aut[b].angle + 90));
			mas_obj[b] = kol;
			if (GameObject.Find("peremennie").GetComponent<perem>().aut[b].build){ // если построен - в дессэлект
				setdeselect (kol);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A change is detected by reference, so assigning a different object to a triggers the
		// switch once.
		if (a2 != a) { // если нажал на другонго юнита - дессэлект для юнита который выбран и селект для выбранного
			menus.transform.localScale = new Vector3 (6f, 5f, 1f); // показать меню уровня юнита
			if (a2 != null){
				setdeselect (a2); // дессэлект
			}
			a2 = a;
			setselect(a); // селект
			tx1.GetComponent<TextMesh>().text = "Атака: 34";
			tx2.GetComponent<TextMesh>().text = "Скорость: 34";
			tx3.GetComponent<TextMesh>().text = "Атака: 42";
			tx4.GetComponent<TextMesh>().text = "Скорость: 34";
			tx5.GetComponent<TextMesh>().text = "3434";
		}
	}

	/// <summary>
	/// Setting a scale to 0 hides a child, so select and deselect differ only by which children are
	/// scaled up.
	/// </summary>
	public void setselect(GameObject q){ // селект
		q.transform.FindChild ("strelka").localScale = new Vector3 (3, 4, 1);
		q.transform.FindChild ("bow2_select").localScale = new Vector3 (2, 2, 1);
		q.transform.FindChild ("autoattak").localScale = new Vector3 (1, 1, 1);
		q.transform.FindChild ("menu_add").localScale = new Vector3 (0, 0, 1);
	}

	public void setdeselect(GameObject q){ // дэссэлект
		q.transform.FindChild ("strelka").localScale = new Vector3 (0, 0, 1);
		q.transform.FindChild ("bow2_select").localScale = new Vector3 (0, 0, 1);
		q.transform.FindChild ("autoattak").localScale = new Vector3 (1, 1, 1);
		q.transform.FindChild ("menu_add").localScale = new Vector3 (0, 0, 1);
	}
}
