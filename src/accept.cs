/*
 * On-screen confirm button laid over this object's sprite. A click shows the slot's autoattak
 * child and hides its menu_add child. It then hands the slot to uprava2, marks the matching
 * perem.aut entry as built, and collapses the parent dialog.
 */
using UnityEngine;

public class accept : MonoBehaviour {
	/// <summary>
	/// Slot set by button code 200 before the dialog opens; it must be in uprava2.mas_obj for the
	/// index lookup.
	/// </summary>
	public GameObject a;
	/// <summary>
	/// The rect maps the renderer's world bounds to GUI pixels: the offset from the camera plus
	/// half the view width, over the full view width, times Screen.width, with y flipped.
	/// </summary>
	void OnGUI ()
	{
		//получим координаты объекта
		Vector3 objectPos = transform.position;
		
		//добавляем обной прямоугольную кнопку
		
		if(GUI.Button(new Rect((objectPos.x-GameObject.Find("Camera").transform.position.x-renderer.bounds.size.x/2+Camera.main.aspect*Camera.main.orthographicSize)/(Camera.main.aspect*2*Camera.main.orthographicSize)*Screen.width,(Screen.height-(objectPos.y-GameObject.Find("Camera").transform.position.y+renderer.bounds.size.y/2+Camera.main.orthographicSize)/(2*Camera.main.orthographicSize)*Screen.height),Screen.width*renderer.bounds.size.x/(2*Camera.main.aspect*Camera.main.orthographicSize),Screen.height*renderer.bounds.size.y/(2*Camera.main.orthographicSize)),"",""))
		{				
				
			//изменение размера
			a.transform.FindChild("autoattak").localScale = new Vector3(1f, 1f, 1f);
			a.transform.FindChild("menu_add").localScale = new Vector3(0f, 0f, 1f);
			
			GameObject.Find("uprava").GetComponent<uprava2>().a=a;
			// The confirmed slot is built, at its index among uprava2's slots.
			GameObject.Find("peremennie").GetComponent<perem>().aut[System.Array.IndexOf(GameObject.Find("uprava").GetComponent<uprava2>().mas_obj, a)].build = true;
			
			// Zero x/y scale hides the dialog without deactivating it.
			transform.parent.localScale = new Vector3(0f, 0f, 1f);
		}
	}
}
