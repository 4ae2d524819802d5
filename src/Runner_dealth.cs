/*
 * Decides each frame whether the run is over and drives what follows. Lives at or below zero,
 * falling below y -3, or lagging This_range behind the camera sets Runner_is_dealth, which freezes
 * the game and shows the death panel with scores. Reviving spends a stored relive charge and puts
 * the runner back beside the camera. Leaving, replaying or quitting first adds the run's coins to
 * the stored total and updates the stored best distance and score.
 */
using UnityEngine;

public class Runner_dealth : MonoBehaviour {
	public GameObject Runner_die_show;
	public GameObject Run_0_object;
	public float This_range;
	public GameObject Cameraobj;
	public GameObject Runner;
	private user_move This_usermovescript;
	public UILabel Relivetime_label;  //复活次数,描述
	public UILabel ZDF_numLabel ;     //总得分
	public UILabel Higest_NumLabel;     //最高分
	public static Runner_dealth Instance;


	// Use this for initialization
	void Start () {
		This_usermovescript =Runner.GetComponent<user_move>();
		Instance=this;
	}
	
	// Update is called once per frame
	void Update () {
		judge_die();
		Relivetime_label.text="剩余("+PlayerPrefs.GetInt("ReliveTimes")+")次";//实时更新复活次数

	
	}
	
	void judge_die(){
		//生命为0的时候死亡
		if(Runner_Attribute.Runner_LifeNum<=0){
			Runner_Attribute.Runner_is_dealth=true;
		}
		//掉落可见范围时死亡
		if(Run_0_object.transform.position.y<-3 ){
			Runner_Attribute.Runner_is_dealth=true;
			
		}
		// Example: with This_range 10 and the camera at x 50, the runner dies once its x drops
		// below 40.
		if(Run_0_object.transform.position.x+This_range<Cameraobj.transform.position.x){
			Runner_Attribute.Runner_is_dealth=true;
		}
		// Runs every frame while dead, so the panel and scores keep refreshing until reLive clears
		// the flag.
		if(Runner_Attribute.Runner_is_dealth){
			Runner_Attribute.Game_is_stop=true;
			Runner_Attribute.IS_dash=false;
			Runner_die_show.SetActive(true);
			ZDF_numLabel.text=Runner_defen.ZONGdef.ToString();
			Higest_NumLabel.text=PlayerPrefs.GetInt("Hightest").ToString();
		}else{
			Runner_die_show.SetActive(false);
		}
		
		
		
	}
	void Show_Form_whenRunnerIsDiE(){
		
		
	}
	// 死后复活
	void reLive(){
		int ReliveTimes=PlayerPrefs.GetInt("ReliveTimes");
		//减去一次复活
		if(Runner_Attribute.Runner_is_dealth){
			
			if(ReliveTimes>0){
				// The runner reappears one unit left of the camera with full lives; a fly charge
				// is granted and Runner_fly_contorl on user_move is called.
				Run_0_object.transform.position=new Vector2(Cameraobj.transform.position.x-1,Cameraobj.transform.position.y);
				Runner_Attribute.Runner_LifeNum=3;
				PlayerPrefs.SetInt("ReliveTimes",ReliveTimes-1);//减1
				int FlyTimes=PlayerPrefs.GetInt("FlyTimes");
				PlayerPrefs.SetInt("FlyTimes",FlyTimes+1);
				Runner_Attribute.Game_is_stop=false;
				This_usermovescript.Runner_fly_contorl();
				Runner_Attribute.Runner_is_dealth=false;
			}else{
				Game_shop.instance.ShowTell();
			}
		}
	
	}

	public void Retrun_Main_Menu(){
		//再开始前,记录金币数量,主角参数//
		RememberNum();
		Application.LoadLevel("Menu");
	
	}

	void PlayOnceAgain(){
		//再开始前,记录金币数量,主角参数//
		RememberNum();
		Application.LoadLevel("game");
		
	}
	void quitGame(){
		//再开始前,记录金币数量,主角参数//
		RememberNum();
		CmBillingAndroid.Instance.ExitWithUI();
	}
	void RememberNum(){
		//get 金币//
		int moneynum=PlayerPrefs.GetInt("MoneyNum");
		//get 本局所的得到金币数目//
		int mycurrentnum=Runner_Attribute.Money_number;
		//得到总数//
		int mynewnum=moneynum+mycurrentnum;
		//记录所得到的金币数量=>到文件//
		PlayerPrefs.SetInt("MoneyNum",mynewnum);
		//记录最远距离//
		//当前距离//
		float currentru=Runner.transform.position.x+15;
		//以前记录的距离//
		float OldDis=PlayerPrefs.GetFloat("Longest");
		if(currentru>OldDis){
			//记录最远距离//
			PlayerPrefs.SetFloat("Longest",currentru);
		}
		//记录分数最高//
		//当前分数//
		int currentscroe=Runner_defen.ZONGdef;
		//以前分数//
		int oldscroe=PlayerPrefs.GetInt("Hightest");
		if(currentscroe>oldscroe){
			//记录最高分数//
			PlayerPrefs.SetInt("Hightest",currentscroe);
		}
		//保存全部//
		PlayerPrefs.Save();
		
	}

	
}
