using UnityEngine;

/// <summary>
/// Rotates the selector's grandparent by vertical mouse drag while the button is held.
/// </summary>
public class strelka : MonoBehaviour {
	private float pos_y;
	private bool press;


	// Update is called once per frame
	void Update () {
		if (press && !Input.GetMouseButton (0)) { // отпустил кнопку мыши
			press = false;
		}
		if (press) { // вращаем кулон вслед за мышкой
			// Pixels of vertical mouse movement since the last frame, used directly as degrees.
			float pos2y = Input.mousePosition.y - pos_y; // сдвиг между предыдущим и новым положением мышки
			pos_y = Input.mousePosition.y; // новое положение мышки

					// Steps that would land between 80° and 280° are dropped, which keeps the
					// angle within ±80° of zero.
					if (transform.parent.parent.rotation.eulerAngles.z + pos2y > 80 &&
					transform.parent.parent.rotation.eulerAngles.z + pos2y < 280) // ограничение для кулона
							pos2y = 0;
					transform.parent.parent.Rotate (new Vector3 (0, 0, 1), pos2y);
					// Stored as the slot's angle, the inverse of uprava2's angle + 90.
					GameObject.Find("peremennie").GetComponent<perem>().aut[System.Array.IndexOf(GameObject.Find("uprava").GetComponent<uprava2>().mas_obj, transform.parent.parent.gameObject)].angle = transform.parent.parent.rotation.eulerAngles.z - 90;
		}
	}

	void OnGUI(){ // отбираем точки зрения куда нажал игрок
		Vector3 pos = transform.position;
		// Converts the sprite's world bounds to screen pixels for an orthographic camera. GUI y
		// counts from the top, so the value is subtracted from Screen.height.
		if (GUI.RepeatButton(new Rect((pos.x - GameObject.Find("Camera").transform.position.x - renderer.bounds.size.x/2 + Camera.main.aspect * Camera.main.orthographicSize) * (Screen.width / (Camera.main.aspect * 2 * Camera.main.orthographicSize)),
		                             Screen.height - (transform.position.y - GameObject.Find("Camera").transform.position.y + renderer.bounds.size.y/2 + Camera.main.orthographicSize) * (Screen.height / (2 * Camera.main.orthographicSize)),
		                             Screen.width * renderer.bounds.size.x / (Camera.main.aspect * 2 * Camera.main.orthographicSize),
		                             Screen.height * renderer.bounds.size.y / (2 *Camera.main.orthographicSize)),"", "")){ // невидимая кнопка поверх спрайта

			if (!press){ // если была не нажата - запоминаем мышку
				press = true;
				pos_y = Input.mousePosition.y;
			}
		}
	}
}
