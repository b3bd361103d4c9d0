/*
 * Player bow controller that aims at the pointer, either a held mouse button or the first touch.
 * While the pointer is outside the menu area it fires the selected arrow prefab at most once per
 * attak_speed seconds. Each shot spawns the bow prefab and takes one charge in zarad for a
 * selected special arrow. With triple or quintuple shot unlocked it adds two or four dop_arr
 * arrows fanned around the main one. selectarrow is called from Start and from button to swap the
 * prefab and its indicator.
 */
using UnityEngine;

public class attak : MonoBehaviour {
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public GameObject a4;
	
	public GameObject izo_fire;
	public GameObject izo_ice;
	public GameObject izo_bomb;
	
	public GameObject dop_arr;
	public GameObject bow;
	private GameObject arrow;
	private GameObject menu;
	private zarad zar;
	private float tm = 0;
	/// <summary>
	/// Minimum seconds between shots; Start overwrites it with perem.attak_speed.
	/// </summary>
	private float attak_speed=0.1f;
	public float dop_arrow = 0;
	/// <summary>
	/// 1 fires one arrow, 2 adds two side arrows and 3 adds four.
	/// </summary>
	private int vid_shot = 1;
	private cam cam;





	
		/// <summary>
		/// First pushes all three indicator overlays to local z 400, then for 2–4 sets the prefab
		/// and brings the matching overlay to z -1. 1 sets the plain arrow with no overlay, and any
		/// other number leaves the prefab unchanged.
		/// </summary>
		public void selectarrow(int numb)
		{
			izo_fire.transform.localPosition = new Vector3(izo_fire.transform.localPosition.x,izo_fire.transform.localPosition.y,400);
			izo_ice.transform.localPosition = new Vector3(izo_ice.transform.localPosition.x,izo_ice.transform.localPosition.y,400);
			izo_bomb.transform.localPosition = new Vector3(izo_bomb.transform.localPosition.x,izo_bomb.transform.localPosition.y,400);
			if(numb == 1)
			{
				arrow = a1;
			}
			if(numb == 2)
			{
				arrow = a2;
				izo_fire.transform.localPosition = new Vector3(izo_fire.transform.localPosition.x,izo_fire.transform.localPosition.y,-1);
			}
			if(numb == 3)
			{
				arrow = a3;
				izo_ice.transform.localPosition = new Vector3(izo_ice.transform.localPosition.x,izo_ice.transform.localPosition.y,-1);
			}
		
			if(numb == 4)
			{
				arrow = a4;
				izo_bomb.transform.localPosition = new Vector3(izo_bomb.transform.localPosition.x,izo_bomb.transform.localPosition.y,-1);
			}
		}



	void Start () {
		if(GameObject.Find("peremennie").GetComponent<perem>().lvl_trip>1)
		{
			vid_shot = 2;
			dop_arrow = GameObject.Find("peremennie").GetComponent<perem>().tripl;
		}
		// Checked after triple, so quintuple wins when both levels are above 1.
		if(GameObject.Find("peremennie").GetComponent<perem>().lvl_piat>1)
		{
			vid_shot = 3;
			dop_arrow = GameObject.Find("peremennie").GetComponent<perem>().piatiribl;
		}
		attak_speed = GameObject.Find("peremennie").GetComponent<perem>().attak_speed;
		zar = GameObject.Find("zarad_menu").GetComponent<zarad>();
		// Sets a prefab before Update can fire the first shot.
		selectarrow(1);
		cam = GameObject.Find("Camera").GetComponent<cam>();
		menu = GameObject.Find("menu");
	}
	
	// Update is called once per frame
	void Update () {
		tm=tm+Time.deltaTime;
		float x=0;
		float y=0;
		if(Input.GetMouseButton(0))
		{
			x = Input.mousePosition.x;
			y = Input.mousePosition.y;
			}
		// Touch is read after the mouse, so a touch position wins when both are present.
		if (Input.touchCount > 0) {
			x=Input.GetTouch(0).position.x;
			y=Input.GetTouch(0).position.y;
		}
		if(Input.GetMouseButton(0)||Input.touchCount > 0)
		{
			// Pixels become world units through cam's convert factors and centre. Presses within
			// 10 units of the menu's x and below 2.66 units above its y are ignored.
			if(!(x/cam.convert_w-cam.w/2+cam.cx<menu.transform.position.x+10 && x/cam.convert_w-cam.w/2+cam.cx>menu.transform.position.x-10 && y/cam.convert_h-cam.h/2+cam.cy<menu.transform.position.y+2.66f))
			{
				
			// atan of dy/dx yields −90° to 90°. The arrow spawns at 180 plus this angle, inside
			// the 90–270 range its speed formula is built for.
			transform.rotation = Quaternion.Euler(0,0,57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx))));
			if(tm>attak_speed)
			{
				// tm keeps growing while no one presses, so the first press after a pause fires at
				// once.
				tm=0;
				Instantiate (arrow,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,180+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
				Instantiate (bow);
				// Only selections 2–4 use up a charge; selection 1 costs nothing here.
				if(zar.videleno == 2)
				{
					zar.k2--;
				}
				if(zar.videleno == 3)
				{
					zar.k3--;
				}
				if(zar.videleno == 4)
				{
					zar.k4--;
				}
				if(vid_shot == 2)
				{
					// Side arrows at ±5° from the main shot.
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,175+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,185+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					
				}
				if(vid_shot == 3)
				{
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,175+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,185+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					// Adds ±2.5° arrows as well, for a fan at −5, −2.5, +2.5 and +5 degrees.
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,177.5f+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					Instantiate (dop_arr,new Vector3(transform.position.x,transform.position.y,0),Quaternion.Euler(0,0,182.5f+57.32f*Mathf.Atan((y/cam.convert_h-(cam.h/2+transform.position.y-cam.cy))/(x/cam.convert_w-(cam.w/2+transform.position.x-cam.cx)))));
					
				}
			}
			}
	}
		}
	
}
