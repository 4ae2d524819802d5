/*
 * Runs the in-game shop panel and a billing helper. Shoping shows the coin balance and item counts
 * from PlayerPrefs each frame, sells relive, fly, AddLife and magnet uses for coins by deducting
 * from MoneyNum and adding 3 uses, and forwards real-money coin packs to IAPTools unless a
 * purchase is pending. BuyTools is a lazily created singleton whose methods pass billing calls to
 * the current Android activity.
 */
using UnityEngine;

public class Shoping : MonoBehaviour {
	/// <summary>
	/// Set in Start, so it stays null until this panel has started once.
	/// </summary>
	public static Shoping instance;
	public GameObject thisgameobj;
	public GameObject JDT_buy;
	public UILabel LB_showMONEY;
	public UILabel LB2_ShowALLdaoju;
	public UILabel LB3_ShowMessage;
	public GameObject HideBT;
	public int FlyTimeSale;
	public int NowAddLifeTimes;
	public int NowAtractMoneytimes;
	// Use this for initialization
	void Start () {
		instance = this;
	}
	// Update is called once per frame
	void Update () {
		lookallit();
		// Hide only ever deactivates the button, so once hidden it is never shown again by this
		// script.
		Hide();
	}
	void CloseThis(){
		thisgameobj.SetActive(false);
	}

	private void Hide(){
		// IsBuy01 is written by Buy_Methed.IsBuyOk for item 0, so the button disappears after that
		// purchase.
		if(PlayerPrefs.HasKey("IsBuy01")){
			HideBT.SetActive(false);
		}
	}
    /// <summary>
    /// 购买复活道具
    /// </summary>
	private void BuyLifetime(){
		int lifeTimes = PlayerPrefs.GetInt("ReliveTimes");
		int moneyNum = PlayerPrefs.GetInt("MoneyNum");
		// Example: with 1500 coins the balance becomes 500 and relives rise by 3; with 999 nothing
		// is saved and only the message changes.
		if(moneyNum-1000>=0){
			PlayerPrefs.SetInt("MoneyNum",moneyNum-1000);
			PlayerPrefs.SetInt("ReliveTimes",lifeTimes+3);
			PlayerPrefs.Save();
			LB3_ShowMessage.text = "购买成功";
		}else{
			LB3_ShowMessage.text = "金币不足";
		}
	}

    private void BuyMoney10() {
        if(IAPTools.isNowBuying){
            return;
        }
        // Each coin-pack method passes a fixed item index, 0 to 6, the same indexes as
        // JifeiControl's buy01 to buy07; the method name plays no part in the amount.
        IAPTools.instance.buyItem(0);
    }
    private void BuyMoney200() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(1);
    }
    private void BuyMoney400() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(2);
	}
    private void BuyMoney600() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(3);
	}
    private void BuyMoney1000() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(4);
	}
    private void BuyMoney1400() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(5);
	}
    private void BuyMoney2000() {
        if(IAPTools.isNowBuying){
            return;
        }
        IAPTools.instance.buyItem(6);
	}

	public void Buy_FlyTime(){
		// Price is reset to 200 on every call, so an Inspector value in FlyTimeSale has no effect.
		FlyTimeSale = 200;
		int MoneyNum = PlayerPrefs.GetInt("MoneyNum");
		int FlyTimes = PlayerPrefs.GetInt("FlyTimes");
		// The check works by subtraction: exactly 200 coins is enough and leaves 0.
		if(MoneyNum - FlyTimeSale>=0){
			PlayerPrefs.SetInt("MoneyNum",MoneyNum-FlyTimeSale);
			PlayerPrefs.SetInt("FlyTimes",FlyTimes+3);
			PlayerPrefs.Save();
			LB3_ShowMessage.text = "购买成功";
		}else{
			LB3_ShowMessage.text = "金币不足";
		}
	}

	public void Buy_AddLife(){
		int Salemoney = 200;
		// The count is stored in a public field before the purchase, so it shows the value before
		// adding 3.
		NowAddLifeTimes = PlayerPrefs.GetInt("AddLife_Times");
		int MoneyNum = PlayerPrefs.GetInt("MoneyNum");
		if(MoneyNum - Salemoney>=0){
			PlayerPrefs.SetInt("MoneyNum",MoneyNum-Salemoney);
			PlayerPrefs.SetInt("AddLife_Times",NowAddLifeTimes+3);
			PlayerPrefs.Save();
			LB3_ShowMessage.text = "购买成功";
		}else{
			LB3_ShowMessage.text = "金币不足";
		}
	}
	public void Buy_AttractMoneyTimes(){
		int Salemoney = 200;
		// Like Buy_AddLife, the public field keeps the count read before the purchase.
		NowAtractMoneytimes =  PlayerPrefs.GetInt("AttractMoneyTimes");
		int MoneyNum = PlayerPrefs.GetInt("MoneyNum");
		if(MoneyNum - Salemoney>=0){
			PlayerPrefs.SetInt("MoneyNum",MoneyNum-Salemoney);
			PlayerPrefs.SetInt("AttractMoneyTimes",NowAtractMoneytimes + 3);
			PlayerPrefs.Save();
			LB3_ShowMessage.text = "购买成功";
		}else{
			LB3_ShowMessage.text = "金币不足";
		}
	}

	public void lookallit(){
		// Called every frame, so the labels follow changes made elsewhere, such as user_move
		// spending a fly use.
		LB_showMONEY.text = "金币数:"+PlayerPrefs.GetInt("MoneyNum").ToString();
		LB2_ShowALLdaoju.text = "复活：" + PlayerPrefs.GetInt("ReliveTimes")+"次"+"|飞行：" +
			  					PlayerPrefs.GetInt("FlyTimes").ToString()+"次"+"|磁铁："+
			  					PlayerPrefs.GetInt("AttractMoneyTimes").ToString()+"次"
			  					+"|血瓶："+ PlayerPrefs.GetInt("AddLife_Times").ToString()+"个";

	}
}

/// <summary>
/// 计费工具类
/// </summary>
public class BuyTools {

    /// <summary>
    /// Created on first access of Instance; the constructor does nothing.
    /// </summary>
    private static BuyTools _instance;
    public BuyTools()
    {

    }
    /// <summary>
    /// 单例调用
    /// </summary>
    public static BuyTools Instance{
        get{
            if (_instance == null)
            {
                _instance = new BuyTools();
            }
            return _instance;
        }
    }
    /// <summary>
    /// 初始化MM计费
    /// </summary>
    /// <param name="appID">应用ID.</param>
    /// <param name="appKEY">应用KEY.</param>
    public void initMMIAP(string appID, string appKEY)
    {
        // Gets the current activity from com.unity3d.player.UnityPlayer and calls a Java method of
        // the same name on it, so this works only on Android with an activity that provides that
        // method.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("initMMIAP", appID, appKEY);
            }
        }
    }

    /// <summary>
    /// 发起计费请求
    /// </summary>
    /// <param name="payCode">计费代码.</param>
    public void DoMMBilling(string payCode,string gameObject,string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The object and method names are sent to the Java side as plain strings.
                jo.Call("DoMMBilling", payCode,gameObject,runtimeScriptMethod);
            }
        }
    }

    public void DoMMBilling(string payCode, int itemNum,string gameObject,string runtimeScriptMethod)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Same call with an item count added, reaching a four-argument DoMMBilling.
                jo.Call("DoMMBilling", payCode, itemNum, gameObject, runtimeScriptMethod);
            }
        }
    }
        /// <summary>
    /// 发送短信给Android平台
    /// </summary>
    /// <param name="CPID">CP的ID</param>
    /// <param name="CPServiceID">计费点的ID</param>
    /// <param name="ConsumeCode">计费代码</param>
    public void sendSmsAndroid(string CPID, string CPServiceID, string ConsumeCode,string destinationAddress,string CPParam) //android SDK
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Calls the activity's DoMMBilling with five strings, a different overload from
                // the two above.
                jo.Call("DoMMBilling", CPID, CPServiceID, ConsumeCode, destinationAddress, CPParam);
            }
        }
    }
}
