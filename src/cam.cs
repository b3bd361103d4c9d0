/*
 * Places this camera so its left view edge sits at x = -58, then records the "Camera" view's world
 * size, pixels per unit and right edge, spawn_x.
 */
using UnityEngine;

public class cam : MonoBehaviour
{
	public float w;
	public float h;
	public float convert_h;
	public float convert_w;
	public float cx;
	public float cy;
	public float spawn_x;
	// Use this for initialization
	void Start ()
	{
		// Aspect times orthographic size is half the view width, so size 10 and aspect 1.5 put the
		// centre at -43.
		transform.position = new Vector3(-58+camera.aspect*GetComponent<Camera>().orthographicSize,transform.position.y,transform.position.z);
		h = GameObject.Find("Camera").GetComponent<Camera>().orthographicSize*2;
		w = h*GameObject.Find("Camera").GetComponent<Camera>().aspect;
		convert_h = Screen.height / h;
		convert_w = Screen.width / w;
		cx = GameObject.Find("Camera").transform.position.x;
		cy = GameObject.Find("Camera").transform.position.y;
		spawn_x = transform.position.x+w/2;
		if (Application.loadedLevelName == "1")
		GameObject.Find("menu").transform.position = new Vector3(spawn_x-10,GameObject.Find("menu").transform.position.y,GameObject.Find("menu").transform.position.z);

	}

}
