/*
 * Runs a three-second coin-attract power-up. A click spends one stored "AttractMoneyTimes" charge
 * and sets the shared Attract_money flag. Update then stamps the start time once and clears the
 * flag after three seconds, while the label shows the remaining charges.
 */
using UnityEngine;
public class Button_attracteMoney : MonoBehaviour {
	public UILabel Panel_citetimes;
	public bool ISstart;
	public float NowTime;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		AttractMonryEXE();
		ShowTimesInLable();
	}
	/// 点击按钮，开始使金币吸过来
	void Click_toAttaructMoney(){
		int AttractTimes=PlayerPrefs.GetInt("AttractMoneyTimes");
		if(!Runner_Attribute.Runner_is_dealth && !Runner_Attribute.Game_is_stop){
			if(AttractTimes>0){
				PlayerPrefs.SetInt("AttractMoneyTimes",AttractTimes-1);
				PlayerPrefs.Save();
				ISstart=true;
				Runner_Attribute.Attract_money=true;
				
				
			}else{
				Game_shop.instance.ShowTell();
			}
			
		}
	}
	/// ------吸引金币执行-------
	void AttractMonryEXE(){
		if(Runner_Attribute.Attract_money){
			if(ISstart){
				
				NowTime=Time.time;
				ISstart=false;//-----使只能计算同一个瞬时的时间
				
			}
			// Example: a click at Time.time 10 keeps Attract_money true until 13; after that it
			// goes false and this block is skipped until the next click.
			if(Time.time-NowTime<3){
				Runner_Attribute.Attract_money=true;
			}else
				Runner_Attribute.Attract_money=false;
		}
		
		
	}
	/// 显示剩余次数
	void ShowTimesInLable(){
		Panel_citetimes.text="X"+PlayerPrefs.GetInt("AttractMoneyTimes");
		
	}



}
