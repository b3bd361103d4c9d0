using UnityEngine;

/// <summary>
/// Wall HP bar and damage stages. pos moves 0 → 1 → 2 → 3 and each stage runs once.
/// </summary>
public class stena : MonoBehaviour {
	public GameObject op_h; // опытка прочности стены
	public GameObject obj; // эффекты и прочее
	public GameObject sound;
	public float hp; // хп стены
	private float max_hp; // максимальное хп стены
	public Sprite s1; // спрайты выбоин
	public Sprite s2;
	public Sprite s3;
	private int pos; 
	private GameObject Att; // атака отдельно от стены

	// Use this for initialization
	void Start () {
		// The starting HP also becomes the maximum, so the bar begins full.
		hp = GameObject.Find ("peremennie").GetComponent<perem> ().hp; // получаем хп стены
		max_hp = hp;
		Att = GameObject.Find ("ATTAK");
	}
	
	// Update is called once per frame
	void Update () {
		op_h.transform.localScale = new Vector3 (Mathf.Max (hp, 0) / max_hp, 1, 1); // показываем оставшееся хп

		// These checks run in sequence in the same frame, so a single large hit can go through
		// every stage in one Update.
		if (hp < max_hp * 2/3 && pos == 0) { // Отображение выбоин на стене и проигрывание звука треска
			Instantiate (sound);
			GetComponent<SpriteRenderer>().sprite = s1;
			pos = 1;
		}
		if (hp < max_hp * 1/3 && pos == 1) {
			Instantiate (sound);
			GetComponent<SpriteRenderer>().sprite = s2;
			pos = 2;
		}
		if (hp <= 0 && pos == 2) { // разрушение стены
			pos = 3;
			GetComponent<SpriteRenderer>().sprite = s3;
			// After the wall is destroyed, the attack object stays but shrinks and loses its attak
			// component.
			Att.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f); // сделать атаку мелкой
			Destroy (Att.GetComponent<attak> ()); // не разбивать
			Att.transform.position = new Vector3 (Att.transform.position.x, Att.transform.position.y, 95f); // поднять над баррикадой
			Destroy (GameObject.Find("stena-ten")); // удалить тень
			Instantiate (sound); // треск
			// Each built entry in aut destroys one object named "autoattak(Clone)". The number
			// removed matches the count of built entries.
			for (int aa = 0; aa < GameObject.Find("peremennie").GetComponent<perem>().aut.Length; aa++){
				if (GameObject.Find("peremennie").GetComponent<perem>().aut[aa].build){
					DestroyImmediate (GameObject.Find("autoattak(Clone)")); // удалить все автоатаки
				}
			}
		}
	}
}
