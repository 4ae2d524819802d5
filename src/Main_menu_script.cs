/*
 * Handles the main-menu buttons: each panel button hides the menu buttons through Judge_hide and
 * opens its panel, while the start button sets a flag that Update turns into a delayed scene load.
 * Start also counts menu visits in MenuLoadTimes.
 */
using UnityEngine;

public class Main_menu_script : MonoBehaviour {
	public GameObject billBord_panel;
	public GameObject setgame_panel;
	public GameObject gameshop_panel;
	public GameObject MainMemu_pannel;
	public GameObject LoadGame_panel;
	private bool IsClick_tostart;
	private bool Isloading;
	private float Click_time;
	// Use this for initialization
	void Start () {
		int loadTimes = PlayerPrefs.GetInt("MenuLoadTimes");
		PlayerPrefs.SetInt("MenuLoadTimes",loadTimes+1);
		PlayerPrefs.Save();
	}

	// Update is called once per frame
	void Update () {
		startgame();
	}

	private void startgame(){

		// The click flag is consumed on the first frame to record the start time, so later frames
		// do not restart the 4-second delay.
		if(IsClick_tostart){
			Click_time = Time.time;
			Isloading = true;
			IsClick_tostart = false;
		}
		if(Isloading){
			// For the first 4 seconds the loading panel stays shown; after that the scene named
			// game is loaded and loading stops.
			if(Time.time - Click_time>4.0f){
				Isloading = false;
				Application.LoadLevel("game");
			}else{
				LoadGame_panel.SetActive(true);
			}
		}
	}

	void Main_menu_startGame(){
		Judge_hide.Instance.HideAllBT();
		IsClick_tostart = true;
	}
	void Main_menu_BillBorad(){
		Judge_hide.Instance.HideAllBT();
		billBord_panel.SetActive(true);
	}
	void Main_menu_gameshop(){
		Judge_hide.Instance.HideAllBT();
		gameshop_panel.SetActive(true);
	}
	void Main_menu_setGame(){
		Judge_hide.Instance.HideAllBT();
		setgame_panel.SetActive(true);
	}
	void Main_menu_Exit(){
		// Saving before quitting writes any pending preference changes to storage.
		PlayerPrefs.Save();
		Application.Quit();
	}

	void Main_menu_more(){
		CmBillingAndroid.Instance.ShowMoreGames();
	}
}
