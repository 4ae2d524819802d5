/*
 * Controls the shop prompt and shop windows. ShowTell opens the prompt and freezes play through
 * Game_is_stop and a zero timeScale, GotoBuy swaps the prompt for the shop, and exiting closes
 * both and resumes time.
 */
using UnityEngine;

public class Game_shop : MonoBehaviour {
	public GameObject TellWiform;
	public GameObject Shop_winform;
	/// <summary>
	/// Assigned in Start, so a caller that runs before this Start finds it null.
	/// </summary>
	public static Game_shop instance;

	// Use this for initialization
	void Start () {
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void GameShop_Exit(){
		ReturnGameWinform();
	}

	public void ShowTell(){
		TellWiform.SetActive(true);
		Runner_Attribute.Game_is_stop=true;
		Time.timeScale=0;
	}
	void ReturnGameWinform(){
		TellWiform.SetActive(false);
		Shop_winform.SetActive(false);
		Runner_Attribute.Game_is_stop=false;
		Time.timeScale=1;
	}
	void GotoBuy(){
		Shop_winform.SetActive(true);
		TellWiform.SetActive(false);
	}
	public bool IsBuying(){
		if(TellWiform.activeSelf||Shop_winform.activeSelf){
			
			return true;
		}
		return false;
	}
}
