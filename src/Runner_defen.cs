using UnityEngine;

/// <summary>
/// Recomputes and shows the score every frame. Distance is the runner's x truncated to an int plus
/// 15, each coin counts 2, and the total is their sum. It also hides the pause panel whenever the
/// game is neither stopped nor over.
/// </summary>
public class Runner_defen : MonoBehaviour {
	public UILabel lable_showWayDEF;
	public UILabel lable_showMoneyDEF;
	public UILabel lable_zongdefeng;
	public GameObject Runner;
	public GameObject GameStop_show;
	public static int  JL_Def;//路程
	public static int ZONGdef;//总分
		

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ShowDEF();
		game_stop_pannl();

	
	}
	void game_stop_pannl(){
		if (!Runner_Attribute.Runner_is_dealth){
			if(!Runner_Attribute.Game_is_stop){
				GameStop_show.SetActive(false);
			
			}
				
		}
	}
	
	void ShowDEF(){
		// Example: x 34.7 and 10 coins give 49 + 20 = 69.
		JL_Def=(int)Runner.transform.position.x+15;
		lable_showWayDEF.text="距离得分："+JL_Def.ToString();
		lable_showMoneyDEF.text="金币得分："+(Runner_Attribute.Money_number*2).ToString();
		//获得总分数
		ZONGdef=Runner_Attribute.Money_number*2+JL_Def;
		lable_zongdefeng.text="总得分："+ZONGdef.ToString();
		
	}

	
}
