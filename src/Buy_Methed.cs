/*
 * Credits purchased coins to the saved balance: IsBuyOk maps a purchased item index to a coin
 * amount in Bylist, adds it to the MoneyNum preference and saves. Start keeps this object across
 * scene loads and publishes it through the static instance, and JifeiControl reads Bylist to label
 * its buttons.
 */
using UnityEngine;

public class Buy_Methed : MonoBehaviour {

	public static Buy_Methed instance;
	private int add_money = 2000;
	/// <summary>
	/// IsBuyOk never reads index 0; item index n credits Bylist[n+1], so item 2 adds 240 coins.
	/// </summary>
	public static int[] Bylist = new int[]{0,10,110,240,500,700,1000,1300,1700,3000};

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this.gameObject);
		instance = this;
	}

	// Update is called once per frame
	void Update () {
	
	}


	public void IsBuyOk(int buyitem_indexs){
        int moneyNum = PlayerPrefs.GetInt("MoneyNum");
        switch (buyitem_indexs)
        {
            // Item 0 also writes IsBuy01, and Shoping.Hide hides a button once that key exists.
            case 0:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[1]);
                PlayerPrefs.SetInt("IsBuy01", 11);
                break;
            case 1:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[2]);
                break;
            case 2:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[3]);
                break;
            case 3:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[4]);
                break;
            case 4:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[5]);
                break;
            case 5:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[6]);
                break;
            case 6:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[7]);
                break;
            case 7:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[8]);
                break;
            case 8:
                PlayerPrefs.SetInt("MoneyNum", moneyNum + Bylist[9]);
                break;
        }
        // Saving also happens for an index outside 0 to 8, which leaves the balance unchanged.
        PlayerPrefs.Save();
	}

}
