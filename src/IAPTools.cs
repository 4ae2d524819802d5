using UnityEngine;

/// <summary>
/// 计费入口: buyItem asks MM billing (BuyTools) for an item's pay code; BuyResult takes the answer.
/// Kept across scenes, as Buy_Methed is.
/// </summary>
public class IAPTools : MonoBehaviour {
	public static IAPTools instance;
	public static bool isNowBuying;
	public string appID;
	public string appKEY;
	public string[] payCodes;
	private static int buyingIndex;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		if(instance == null){
			BuyTools.Instance.initMMIAP(appID,appKEY);
		}
		instance = this;
	}

	public void buyItem(int index){
		isNowBuying = true;
		buyingIndex = index;
		BuyTools.Instance.DoMMBilling(payCodes[index],gameObject.name,"BuyResult");
	}

	void BuyResult(string result){
		isNowBuying = false;
		if(result == "paid"){
			Buy_Methed.instance.IsBuyOk(buyingIndex);
		}
	}
}
