using UnityEngine;

public class Hightese_sc : MonoBehaviour {

	public UILabel Feshu;
	public GameObject ThisPannel;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the stored best score every frame, so the label follows new records. It shows 0
		// until the key exists.
		Readfenshu();
	}
	private void Readfenshu(){
		if(PlayerPrefs.HasKey("Hightest")){
			Feshu.text = PlayerPrefs.GetInt("Hightest").ToString();
		}else{
			Feshu.text = "0";
		} 
	}
	private void close(){
		ThisPannel.SetActive(false);
	}
}
