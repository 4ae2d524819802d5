/*
 * Holds the run's shared state in static fields that the other scripts read and write: death and
 * pause flags, coins, lives, dash and attract states, and speed. Awake resets them on each scene
 * load and loads the stored relive count.
 */
using UnityEngine;

public class Runner_Attribute : MonoBehaviour {
	public static float Now_AllSpeed;
	//角色死亡
	public static bool Runner_is_dealth;
	public static bool Game_is_stop;
	public static int Money_number;
	public static int Relive_times;
	public static int Dash_times;
	public static  bool  IS_dash;
	public static  bool  IS_BuySomeThing;
	public static bool  Is_fly ;
	public static bool  Attract_money ;
	public static int  Way_scroe ;
	public static int Runner_LifeNum ;

	public static bool Is_ByKilling ;
	
	
	// Use this for initialization
	void Awake () {
		Runner_is_dealth=false;
		Game_is_stop=false;
		Money_number=0;
		Way_scroe=0;
		Attract_money=false;
		Is_fly=false;
		IS_dash=false;
		// Lives start at 3, the cap the add-life button and the life bar work with.
		Runner_LifeNum =3;
		Now_AllSpeed=4.5f;
		Is_ByKilling =false;
		IS_BuySomeThing =false;//表示是否购买过任意道具，如果购买过则隐藏倒计时显示

		GetNumIngame();
	}
	
	// Update is called once per frame
	void Update () {
		Stop_time();
	}
	/// <summary>
	/// There is no floor, so Runner_LifeNum can go below zero; the death check treats that like
	/// zero.
	/// </summary>
	public static void RunLife_SubOne(int x){
		Runner_LifeNum -=x;
	}
	public static float Set_NowSpeed
	{
		get{ return Now_AllSpeed;}
		set{ Now_AllSpeed=value;}

	}
	
	void Stop_time(){
	}

    public static void GetNumIngame()
    {
        Relive_times = PlayerPrefs.GetInt("ReliveTimes");//记录次数
    }
}
