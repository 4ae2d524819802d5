/*
 * Places four UI transforms according to the screen's aspect ratio. It runs in Awake so they start
 * in place, and again every frame so a size or orientation change is followed. Each ratio band
 * sets fixed local positions; a ratio outside every band keeps the last positions set.
 */
using UnityEngine;

public class Ui_Btplace : MonoBehaviour {
	public Transform Lftbutton;
	public Transform RightButton;
	public Transform RightTop;
	public Transform LeftTop;
	public float Phone_width;
	public float phone_height;
	public float Scr_scale;

	// Use this for initialization
	void Awake () {
		ChangeButtonPlace();//这个放前//
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		ChangeButtonPlace();
		
	}
	void ChangeButtonPlace(){
		phone_height=Screen.height;
		Phone_width=Screen.width;
		// Width over height: 1920 by 1080 gives 1.777..., 1280 by 800 gives 1.6, and 960 by 640
		// gives 1.5.
		Scr_scale=Phone_width/phone_height;
		
		
		
		// The bands are narrow and do not overlap, so at most one applies per frame; a 4:3 screen
		// (1.333) matches none.
		if(Scr_scale>1.77f && Scr_scale<1.78f){
			Lftbutton.localPosition=new Vector3(-15.3f,1.7f,0);
			RightButton.localPosition=new Vector3(-12.5f,1.25f,-10);
			// LeftTop keeps its own z, while the other three get fixed z values.
			LeftTop.localPosition=new Vector3(-16f,2.65f,LeftTop.localPosition.z);
			RightTop.localPosition=new Vector3(-11.73f,1.28f,-11);
		}
		if(Scr_scale>1.7f && Scr_scale<1.71f){
			Lftbutton.localPosition=new Vector3(-15f,1.74f,0);
			RightButton.localPosition=new 	Vector3(-12.8f,1.25f,-10);
			LeftTop.localPosition=new Vector3(-16f,2.65f,LeftTop.localPosition.z);
			RightTop.localPosition=new Vector3(-11.73f,1.28f,-11);
		}
		if(Scr_scale>1.66f && Scr_scale<1.67f){
			Lftbutton.localPosition=new Vector3(-15f,1.74f,0);
			RightButton.localPosition=new Vector3(-12.8f,1.25f,-10);
			LeftTop.localPosition=new Vector3(-16f,2.65f,LeftTop.localPosition.z);
			RightTop.localPosition=new Vector3(-11.84f,1.287f,-11);
		}
		if(Scr_scale>1.59f && Scr_scale<1.61f){
			Lftbutton.localPosition=new Vector3(-15f,1.74f,0);
			RightButton.localPosition=new Vector3(-12.8f,1.25f,-10);
			LeftTop.localPosition=new Vector3(-15.8f,2.65f,LeftTop.localPosition.z);
			RightTop.localPosition=new Vector3(-11.84f,1.287f,-11);
		}
		if(Scr_scale>1.49f && Scr_scale<1.51f){
			Lftbutton.localPosition=new Vector3(-14.8f,1.74f,0);
			RightButton.localPosition=new Vector3(-12.8f,1.25f,-10);
			LeftTop.localPosition=new Vector3(-15.8f,2.65f,LeftTop.localPosition.z);
			RightTop.localPosition=new Vector3(-12f,1.288f,-11);
		}
		
	}
}
