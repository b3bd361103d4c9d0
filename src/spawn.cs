using UnityEngine;
using SmartLocalization;

/// <summary>
/// Spawns enemy groups on 11 lanes. Each lane has a busy timer (t1..t11), and a group may only land
/// on lanes whose timers have run down to zero or below.
/// </summary>
public class spawn : MonoBehaviour {
	public GameObject h1; // загружаем модели
	public GameObject h2;
	public GameObject h3;
	public GameObject h4;
	public float sila; // сила спавна
	public float spawn_x;  // координаты спавна
	private float nabor; // счетчик спавна
	private float t1; // время занятости точек спавна
	private float t2;
	private float t3;
	private float t4;
	private float t5;
	private float t6;
	private float t7;
	private float t8;
	private float t9;
	private float t10;
	private float t11;
	private float vid; // вид спавна юнита
	public int ksp; // количество юнитов на поле
	public int ksp2; // счетчик количества заспавленных юнитов за весь уровень
	private float time_sp; // 1 / скорость спавна
	private GameObject obj; // выбранная модель юнита
	private cam camer; // экземпляр камеры
	private int rx; // ширина спавна юнита
	private int ry; // высота спавна юнита
	private int pos; // изначальная точка спавна
	private int set; // стадии спавна - 0 - выбор юнита и вида спавна // 1 - выбор позиции спавна // 2 - спавн
	private int mas; // количество юнитов в спавне!

	/// <summary>
	/// Number of units in the chosen formation, e.g. 3 columns by 4 lanes gives 12. Update waits
	/// until nabor exceeds this value.
	/// </summary>
	private void rm(){
		mas = rx * ry;		
	}

	/// <summary>
	/// Returns false if any lane from b1 to b2 inclusive is still busy. Lane numbers outside 1..11
	/// match no timer and count as free.
	/// </summary>
	public bool svobodno(int b1, int b2){ // проверка на занятость точек для спавна
		bool a = true;
		for (int b = b1; b <= b2; b++){
			if (b == 1 && t1 > 0){
				a = false;
			}
			if (b == 2 && t2 > 0){
				a = false;
			}
			if (b == 3 && t3 > 0){
				a = false;
			}
			if (b == 4 && t4 > 0){
				a = false;
			}
			if (b == 5 && t5 > 0){
				a = false;
			}
			if (b == 6 && t6 > 0){
				a = false;
			}
			if (b == 7 && t7 > 0){
				a = false;
			}
			if (b == 8 && t8 > 0){
				a = false;
			}
			if (b == 9 && t9 > 0){
				a = false;
			}
			if (b == 10 && t10 > 0){
				a = false;
			}
			if (b == 11 && t11 > 0){
				a = false;
			}
		}
		return a;
	}

	/// <summary>
	/// Each lane in the group gets time_sp added once per column, so a lane stays busy for rx *
	/// time_sp seconds. For example, 3 columns at speed 2 give 1.5 s.
	/// </summary>
	public void add(){
		for (int yx = 1; yx <= rx; yx ++){
			for (int xy = 1; xy <= ry; xy ++){
				if (xy + pos - 1 == 1){
					t1 += time_sp;
				}
				if (xy + pos - 1 == 2){
					t2 += time_sp;
				}
				if (xy + pos - 1 == 3){
					t3 += time_sp;
				}
				if (xy + pos - 1 == 4){
					t4 += time_sp;
				}
				if (xy + pos - 1 == 5){
					t5 += time_sp;
				}
				if (xy + pos - 1 == 6){
					t6 += time_sp;
				}
				if (xy + pos - 1 == 7){
					t7 += time_sp;
				}
				if (xy + pos - 1 == 8){
					t8 += time_sp;
				}
				if (xy + pos - 1 == 9){
					t9 += time_sp;
				}
				if (xy + pos - 1 == 10){
					t10 += time_sp;
				}
				if (xy + pos - 1 == 11){
					t11 += time_sp;
				}
				// Columns step 3 units along x from spawn_x + 3. Lanes step 4.3 units along y, so
				// lane 1 sits at y = -20 and lane 11 at y = 23.
				Instantiate(obj, new Vector3 (camer.spawn_x + (3 + (yx - 1) * 3), (float)(-20 + (pos + xy - 2) * 4.3), 10f), Quaternion.Euler(0,0,0)); // спавним юнит
				ksp++;
				ksp2++;
			}
		}
	}

	/// <summary>
	/// Runs every frame while spawning goes on. A timer can end slightly below zero, which still
	/// counts as free.
	/// </summary>
	public void plust(){ // отсчет времени
		if (t1 > 0){
			t1 -= Time.deltaTime;
		}
		if (t2 > 0){
			t2 -= Time.deltaTime;
		}
		if (t3 > 0){
			t3 -= Time.deltaTime;
		}
		if (t4 > 0){
			t4 -= Time.deltaTime;
		}
		if (t5 > 0){
			t5 -= Time.deltaTime;
		}
		if (t6 > 0){
			t6 -= Time.deltaTime;
		}
		if (t7 > 0){
			t7 -= Time.deltaTime;
		}
		if (t8 > 0){
			t8 -= Time.deltaTime;
		}
		if (t9 > 0){
			t9 -= Time.deltaTime;
		}
		if (t10 > 0){
			t10 -= Time.deltaTime;
		}
		if (t11 > 0){
			t11 -= Time.deltaTime;
		}
	}

	// Use this for initialization
	void Start () {
		perem perem1 = GameObject.Find ("peremennie").GetComponent<perem>();
		perem1.dop_gold = 0;
		// One multiplier is shared by enemy attack and HP. Each level type below scales it
		// differently.
		float koef = 1 + (perem1.lvl_game / 5) * 0.5f; // коэфициент для силы и хп врагов
		perem1.spawn_str = 1.2f + (perem1.lvl_game / 5) * 0.6f; // сила спавна юнитов
		// The cap of 10 applies before the per-type multipliers, so a later multiplier can push
		// the value above 10, e.g. 10 * 1.85 = 18.5.
		if (perem1.spawn_str > 10){
			perem1.spawn_str = 10;
		}

		if (perem1.lvl_game % 5 == 1){ // 2, 7, 12, 17 уровень
			perem1.koef_attak = koef;
			perem1.koef_hp = koef;
			perem1.speed = 1.1f; // скорость спавна
		}
		if (perem1.lvl_game % 5 == 2){ // 3, 8, 13, 18 уровень
			perem1.koef_attak = koef;
			perem1.koef_hp = 0.5f * koef;
			perem1.speed = 1.1f;
			perem1.spawn_str *= 1.85f; // множим силу спавна
		}
		if (perem1.lvl_game % 5 == 3){ // 4, 9, 14, 19 уровень
			perem1.koef_attak = koef;
			perem1.koef_hp = 3.5f * koef;
			perem1.speed = 0.6f;
			perem1.spawn_str *= 0.7f; // множим силу спавна
		}
		if (perem1.lvl_game % 5 == 4){ // 5, 10, 15, 20 уровень
			perem1.koef_attak = koef;
			perem1.koef_hp = koef;
			perem1.speed = 1.7f;
		}
		if (perem1.lvl_game % 5 == 0){ // 6, 11, 16 уровень - финальный
			perem1.koef_attak = 0.5f * koef;
			perem1.koef_hp = 0.5f * koef;
			perem1.speed = 2f;
			perem1.spawn_str *= 1.5f; // множим силу спавна

		}

		// Lane busy time per column. Higher speed means lanes free up sooner, e.g. speed 2 gives
		// 0.5 s.
		time_sp = 1 / perem1.speed; // определяем время для перехода к исходной стадии
		sila = perem1.spawn_str; // сила спавна юнитов	
		// Starting above zero lets the first small formations spawn with almost no wait.
		nabor = 10; 
		set = 0;
		camer = GameObject.Find ("Camera").GetComponent<cam>(); // получаем экземпляр класса камера
	}
	
	// Update is called once per frame
	void Update () {
		// The level spawns at most 60 * sila units in total. win_lose checks the same limit to
		// detect the end of the level.
		if (ksp2 < 60 * sila) { // если заспавлено меньше чем 60 * силу спавна на уровне
				// Grows by sila per second. A group of mas units needs about mas / sila seconds,
				// e.g. 12 units at sila 1.2 take 10 s.
				nabor += sila * Time.deltaTime; // счетчик спавна
				plust ();
				if (set == 0) {
						set = 1;
						// The integer Random.Range excludes its upper bound, so this gives 1..4.
						// The calls below follow the same rule.
						int r = Random.Range (1, 5); // выбор модели юнита
						if (r == 1) { // Ghost знак вопроса
								obj = h1;
						}
						if (r == 2) { // Ghost
								obj = h2;
						}
						if (r == 3) { // буйвол
								obj = h3;
						}
						if (r == 4) { // волк
								obj = h4;
						}

						if (r == 1 || r == 2) {  // 5 вариантов строя - от 1-го до 5-ти
								// Half the time formation 1 is excluded, so single units come up
								// less often than larger formations.
								int r2 = Random.Range (1, 3); // обработка вероятности
								if (r2 == 1) {
										vid = Random.Range (1, 6);
								}
								if (r2 == 2) {
										vid = Random.Range (2, 6);
								}
								if (vid == 1) { // 1 вариант - 1 на 1
										rx = 1;
										ry = 1;
								}
								if (vid == 2) { //2 вариант - 4 в строчку
										rx = 1;
										ry = 4;
								}
								if (vid == 3) { // 3 вариант - 5 в строчку
										rx = 1;
										ry = 5;
								}
								if (vid == 4) { // 4 вариант - 5 на 2
										rx = 2;
										ry = 5;
								}
								if (vid == 5) { // 5 вариант - 4 на 3
										rx = 3;
										ry = 4;
								}
						}
						if (r == 3 || r == 4) {  // 3 варианта строя - от 1-го до 3-го
								int r2 = Random.Range (1, 3);
								if (r2 == 1) { // обработка вероятности
										vid = Random.Range (1, 4);
								}
								if (r2 == 2) {
										vid = Random.Range (2, 4);
								}
								if (vid == 1) { // 1 вариант - 1 на 1
										rx = 1;
										ry = 1;
								}
								if (vid == 2) { //2 вариант - 4 в строчку
										rx = 1;
										ry = 4;
								}
								if (vid == 3) { // 3 вариант - 5 в строчку
										rx = 1;
										ry = 5;
								}
						}

						rm();
				}
				// Each upper bound keeps pos + ry - 1 at 11 or less. A start position is drawn
				// again every frame until the lanes it needs are free.
				if (set == 1) { // рандомное значение для исходной точки спавна зависимое от ширины и высоты юнитов
						if (vid == 1) {
								pos = Random.Range (1, 12);
						}
						if (vid == 2) {
								pos = Random.Range (1, 9);
						}
						if (vid == 3) {
								pos = Random.Range (1, 8);
						}
						if (vid == 4) {
								pos = Random.Range (1, 8);
						}
						if (vid == 5) {
								pos = Random.Range (1, 9);
						}
						if (svobodno(pos, pos + ry - 1)){ // если точки спавна под юнит свободны
								set = 2;
						}
				}

				// Nothing spawns until the counter has grown past the formation size, so larger
				// groups wait longer.
				if (set == 2 && nabor > mas) { // если точки спавна свободны и все счетчики сбросились - спавним
						add ();
						set = 0;
						nabor = 0;
				}
		}
	}

}
