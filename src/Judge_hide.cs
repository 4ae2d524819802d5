/*
 * Keeps the five main-menu buttons hidden while any of the five overlay panels is active, and
 * shows them again once all are closed, rechecking every frame. The static Instance lets
 * Main_menu_script hide the buttons at the moment it opens a panel.
 */
using UnityEngine;

public class Judge_hide : MonoBehaviour {
	public GameObject BT1;
	public GameObject BT2;
	public GameObject BT3;
	public GameObject BT4;
	public GameObject BT5;

	public GameObject St_pannl;
	public GameObject Sp_pannl;
	public GameObject Bb_pannl;
	public GameObject Shop_pannl;
	public GameObject GmLoad_pannl;
	public static Judge_hide Instance;
	// Use this for initialization
	void Start () {
	Instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		DecideChang();
	}

	public void ShowAllbt(){
		BT1.SetActive(true);
		BT2.SetActive(true);
		BT3.SetActive(true);
		BT4.SetActive(true);
		BT5.SetActive(true);
	}
	public void HideAllBT(){
		BT1.SetActive(false);
		BT2.SetActive(false);
		BT3.SetActive(false);
		BT4.SetActive(false);
		BT5.SetActive(false);
	}
	private void DecideChang(){
		// Because this runs every frame, a ShowAllbt or HideAllBT call from elsewhere lasts only
		// until the next Update.
		if(Bb_pannl.activeSelf || GmLoad_pannl.activeSelf || Shop_pannl.activeSelf || St_pannl.activeSelf || Sp_pannl.activeSelf){
				HideAllBT();
		}else{
				ShowAllbt();
		}
	}
}
