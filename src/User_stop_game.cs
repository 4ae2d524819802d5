using UnityEngine;

/// <summary>
/// Pause-window buttons; both reset timeScale to 1 since scene loads do not reset it.
/// </summary>
public class User_stop_game : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Return_Now_Game(){
		Runner_Attribute.Game_is_stop=false;
		Time.timeScale=1;

	}
	void Retrun_Main_Menu(){
		Time.timeScale=1;
		Application.LoadLevel("menu");

	}
}
