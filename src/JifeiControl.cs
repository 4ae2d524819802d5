/*
 * Wires a row of NGUI shop buttons to in-app purchases. Start labels each button with its coin
 * amount from Buy_Methed.Bylist and points its UIButtonMessage at this object's matching buy
 * method. Each buy method asks IAPTools for one item index unless a purchase is already pending.
 */
using UnityEngine;
public class JifeiControl : MonoBehaviour {
	public UILabel[] lablelist ;
	public GameObject[] buttonslist ;
	public UIButtonMessage[] buttonEvet;
	public string ImgName;
	public string labelName;
	// Use this for initialization
	void Start () {
		for(int i =0;i<buttonslist.Length;i++){
			// lablelist and buttonEvet must be at least as long as buttonslist; the label is the
			// child labelName inside the child ImgName of each button.
			lablelist[i] = buttonslist[i].transform.FindChild(ImgName).FindChild(labelName).GetComponent<UILabel>();
			lablelist[i].text = Buy_Methed.Bylist[i+1].ToString();
			buttonEvet[i] = buttonslist[i].GetComponent<UIButtonMessage>();
			buttonEvet[i].target = gameObject;
			// Button 0 calls buy01 and button 8 calls buy09; button i shows Bylist[i+1], the same
			// amount Buy_Methed.IsBuyOk credits for item i.
			buttonEvet[i].functionName = "buy0"+(i+1).ToString();

		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void buy01(){
		// Taps are dropped while an earlier purchase is still in progress.
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(0);
	}
	void buy02(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(1);
	}
	void buy03(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(2);
	}
	void buy04(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(3);
	}
	void buy05(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(4);
	}
	void buy06(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(5);
	}
	void buy07(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(6);
	}
	void buy08(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(7);
	}
	void buy09(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(8);
	}
	void buy010(){
		if(IAPTools.isNowBuying){
			return;
		}
		IAPTools.instance.buyItem(9);
	}

}
