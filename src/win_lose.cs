using UnityEngine;

/// <summary>
/// Decides the level result once, then waits about 3 s before loading the menu.
/// </summary>
public class win_lose : MonoBehaviour {
	private bool end; // найден ли победитель
	private stena st; // стена
	private spawn sp; // спавн
	public GameObject win; // окно выйгрыша
	public GameObject lose; // окно проигрыша
	private float tm; // время ожидания до перехода

	// Use this for initialization
	void Start () {
		st = GameObject.Find ("stena2").GetComponent<stena>(); // получение стены
		sp = GameObject.Find ("spawn").GetComponent<spawn>(); // получение спавна
	}
	
	// Update is called once per frame
	void Update () {
		if (!end) {
			// The loss check runs first. If both conditions hold in the same frame, only the loss
			// counts.
			if (st.hp <= 0){ // если проверка хп
				lose.transform.position += new Vector3(0,0,100); // поднять окно проигрыша
				end = true;
			}
			// Win requires the full spawn quota from spawn (60 * sila) and no enemies left on the
			// field.
			else if (sp.ksp2 >= 60 * sp.sila && sp.ksp == 0){ // если противников осталось = 0 - закончился уровень
				win.transform.position += new Vector3(0,0,100); // поднять окно выигрыша
				GameObject.Find ("peremennie").GetComponent<perem>().lvl_game = GameObject.Find ("peremennie").GetComponent<perem>().lvl_game + 1;
				end = true;
			}
		} else {
			// tm is still 0 only on the first frame after the end, so bonus gold is added exactly
			// once.
			if (tm == 0){
				GameObject.Find("peremennie").GetComponent<perem>().gold += (int)GameObject.Find("peremennie").GetComponent<perem>().dop_gold;
				tm += Time.deltaTime;
			}else{
				tm += Time.deltaTime;
				if (tm > 3){
					Application.LoadLevel ("4"); // переход в главное меню
				}
			}
		}
	}
}
