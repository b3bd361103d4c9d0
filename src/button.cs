/*
 * Invisible GUI button over this object's sprite whose action depends on numb. Codes 1–4 select an
 * arrow type in both zarad and attak. 200 opens the accept dialog for the parent slot, 201 hands
 * the grandparent to uprava2, and 266 hides the parent. Several codes load scenes, 501 shows a
 * confirm panel and hides bt, and 503 applies the language named by its child text. Every click
 * first plays the sound prefab.
 */
using UnityEngine;

public class button : MonoBehaviour {
	public int numb;

	public GameObject sound;
	/// <summary>
	/// The rect is computed as in accept: world bounds relative to the camera, over the
	/// orthographic view size, scaled to screen pixels with y flipped.
	/// </summary>
	void OnGUI ()
	{
		//получим координаты объекта
		Vector3 objectPos = transform.position;
		
		//добавляем обной прямоугольную кнопку
		if(GUI.Button(new Rect((objectPos.x-GameObject.Find("Camera").transform.position.x-renderer.bounds.size.x/2+Camera.main.aspect*Camera.main.orthographicSize)/(Camera.main.aspect*2*Camera.main.orthographicSize)*Screen.width,(Screen.height-(objectPos.y-GameObject.Find("Camera").transform.position.y+renderer.bounds.size.y/2+Camera.main.orthographicSize)/(2*Camera.main.orthographicSize)*Screen.height),Screen.width*renderer.bounds.size.x/(2*Camera.main.aspect*Camera.main.orthographicSize),Screen.height*renderer.bounds.size.y/(2*Camera.main.orthographicSize)),"",""))
		{
			//выбор буфера
			Instantiate(sound);
			// Each code is tested separately; an unknown numb only plays the sound.
			if(numb == 1)
			{
				GameObject.Find("zarad_menu").GetComponent<zarad>().select(1);
				GameObject.Find("ATTAK").GetComponent<attak>().selectarrow(1);
			}
			if(numb == 2)
			{
				GameObject.Find("zarad_menu").GetComponent<zarad>().select(2);
				GameObject.Find("ATTAK").GetComponent<attak>().selectarrow(2);
			}
		
			if(numb == 3)
			{
				GameObject.Find("zarad_menu").GetComponent<zarad>().select(3);
				GameObject.Find("ATTAK").GetComponent<attak>().selectarrow(3);
			}
		
			if(numb == 4)
			{
				GameObject.Find("zarad_menu").GetComponent<zarad>().select(4);
				GameObject.Find("ATTAK").GetComponent<attak>().selectarrow(4);
			}
			
			if(numb == 100)
			{
				Debug.Log("asd");
			}
			
			
			if(numb == 200)
			{
				// Shows the dialog at full scale and points its ok button at this slot, so accept
				// knows which slot to build.
				GameObject.Find("accept").transform.localScale = new Vector3(1f, 1f, 1f);
			
				
				GameObject.Find("ok").GetComponent<accept>().a = transform.parent.gameObject;
			}
			
			if(numb == 201)
			{
				GameObject.Find("uprava").GetComponent<uprava2>().a=transform.parent.parent.gameObject;
				Debug.Log("asd");
			}
			
			if(numb == 266)
			{
				gameObject.transform.parent.localScale = new Vector3(0,0,1);
			}
			
			if(numb == 305)
			{
				Application.LoadLevel("1");
			}
			
			if(numb == 306)
			{
				Application.LoadLevel("2");
			}

			if(numb == 307)
			{
				Application.LoadLevel("4");
			}
			
			if(numb == 480)
			{
				Application.LoadLevel("1");
			}
			
			if(numb == 500)
			{
				Application.LoadLevel("4");
			}
			
			if(numb == 501)
			{
				GameObject.Find("ascept_1").transform.localScale = new Vector3(0.6f,0.6f,1f);
				GameObject.Find("bt").transform.localScale = new Vector3(0,0,1);
				
			}
			
			if(numb == 502)
			{
				Application.LoadLevel("3");
			}
			
			if(numb == 503)
			{
				GameObject.Find("bt").transform.localScale = new Vector3(1,1,1);
				// Switches language, hides the chooser, refreshes lang, and stores the code in
				// perem.lang, where but_menu reads it.
				SmartLocalization.LanguageManager.Instance.ChangeLanguage(transform.FindChild("GameObject").GetComponent<TextMesh>().text);
				transform.parent.localScale = new Vector3(0,0,1);
				GameObject.Find("lang").GetComponent<lang>().chlg();
				GameObject.Find("peremennie").GetComponent<perem>().lang=transform.FindChild("GameObject").GetComponent<TextMesh>().text;
			}
		}
	}
}
