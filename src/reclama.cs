/*
 * Kept across scenes as a single copy tagged "reclama", it shows an interstitial ad when scene "4"
 * loads and again on return to scene "1"; a alternates between 0 and 1 so each shows once per
 * visit.
 */
using UnityEngine;

public class reclama : MonoBehaviour {

	private AdmobVNTIS_Interstitial interstitial;
	private int a;
	private AndroidJavaClass plugin = new AndroidJavaClass("vntis.admob.vn.4.0.free");
	// Use this for initialization
	void Start () {
		if (GameObject.FindGameObjectsWithTag("reclama").Length>1)
			Destroy(gameObject);
		interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		if (a==0&&Application.loadedLevelName.Equals("4")) {
			Debug.Log("123132");
			a=1;
			interstitial.showInterstitial();
		}
		if (a==1&&Application.loadedLevelName.Equals("1")) {
			Debug.Log("123132");
			a=0;
			interstitial.showInterstitial();
		}

	
	}
}
