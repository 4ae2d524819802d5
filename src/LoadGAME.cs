/*
 * Seeds first-run defaults in PlayerPrefs when the scene starts: each counter, the balance, both
 * records and the volume are written only if their key is absent, so existing progress is kept,
 * and everything is saved in one call.
 */
using UnityEngine;

public class LoadGAME : MonoBehaviour {

	// Use this for initialization
	void Start () {
		loadinitial();
		// Sets time to run at normal speed on entering this scene, whatever scale was set before.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void loadinitial(){
		if(!PlayerPrefs.HasKey("ReliveTimes")){
			PlayerPrefs.SetInt("ReliveTimes",3);
		}
		if(!PlayerPrefs.HasKey("FlyTimes")){
			PlayerPrefs.SetInt("FlyTimes",3);
		}
		if(!PlayerPrefs.HasKey("AddLife_Times")){
			PlayerPrefs.SetInt("AddLife_Times",3);
		}
		if(!PlayerPrefs.HasKey("MoneyNum")){
			PlayerPrefs.SetInt("MoneyNum",0);
		}
		if(!PlayerPrefs.HasKey("Longest")){
			PlayerPrefs.SetFloat("Longest",0);
		}
		if(!PlayerPrefs.HasKey("Hightest")){
			PlayerPrefs.SetInt("Hightest",0);
		}

		if(!PlayerPrefs.HasKey("AttractMoneyTimes")){
			PlayerPrefs.SetInt("AttractMoneyTimes",5);
		}
		
		if(!PlayerPrefs.HasKey("GameSound")){
			PlayerPrefs.SetFloat("GameSound",0.5f);
		}

		if(!PlayerPrefs.HasKey("MenuLoadTimes")){
			PlayerPrefs.SetInt("MenuLoadTimes",0);
		}
		PlayerPrefs.Save();
	}

}
