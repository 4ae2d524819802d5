/*
 * Keeps the fly and extra-life charge labels current every frame. On an add-life click it spends
 * one stored "AddLife_Times" charge for one life, or opens the shop prompt when no charges are
 * left.
 */
using UnityEngine;

public class Button_countTimes : MonoBehaviour {
	public UILabel myaddlifetimeslabel;
	public UILabel myFlytimeLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		showAlltimes();
	}
	
	void Runner_Addlife(){
		int Addlife_Times=PlayerPrefs.GetInt("AddLife_Times");
		// Lives are capped at 3; at 3 the click does nothing, not even the click sound.
		if(Runner_Attribute.Runner_LifeNum<3){
			if(Addlife_Times>0){
				Play_allsoumd.Instance.ALsound_buttonClick();
				PlayerPrefs.SetInt("AddLife_Times",Addlife_Times-1);
				PlayerPrefs.Save();
				Play_allsoumd.Instance.ALsound_AddLife();
				Runner_Attribute.Runner_LifeNum ++;
			}else{
				Game_shop.instance.ShowTell();
			
			}

	
		}
	
	}
	void showAlltimes(){
		//飞行的数目
		myFlytimeLabel.text="X"+PlayerPrefs.GetInt("FlyTimes").ToString();
		myaddlifetimeslabel.text="X"+PlayerPrefs.GetInt("AddLife_Times").ToString();

	
	}
}
