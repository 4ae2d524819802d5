/*
 * Adjusts menu layout to the screen aspect ratio once, in Awake, by comparing width divided by
 * height with narrow bands and then stretching the background or moving and narrowing the button
 * list.
 */
using UnityEngine;

public class Decide_size : MonoBehaviour {
	public Transform BackgroudImg;
	public Transform ButtonList;
	public Transform Button_Exit;
	public float height;
	public float width;
	public UILabel st;
	public float Screen_height;
	public float Screen_width;
	public float Scr_scale;

	// Use this for initialization
	void Start () {
	
	}

	void Awake(){
		changItsize();
	}

	// Update is called once per frame
	void Update () {
	}

	private void changItsize(){
		Screen_height = Screen.height;
		Screen_width = Screen.width;
		// Example: 1920x1080 gives 1.777, which falls in the first band, so the background is
		// stretched to 1.11 horizontally; 1280x800 gives 1.6 and moves the button list. Ratios
		// outside every band change nothing.
		Scr_scale = Screen_width/Screen_height;
		if(Scr_scale>1.77f && Scr_scale<1.78f){
			BackgroudImg.localScale = new Vector3(1.11f,1,1);
		}
		if(Scr_scale>1.7f && Scr_scale<1.71f){
			BackgroudImg.localScale = new Vector3(1.12f,1,1);
		}
		if(Scr_scale>1.66f && Scr_scale<1.67f){
			BackgroudImg.localScale = new Vector3(1.12f,1,1);
		}
		if(Scr_scale>1.59f && Scr_scale<1.61f){
			ButtonList.localPosition = new Vector2(65,-60);
		}
		if(Scr_scale>1.49f && Scr_scale<1.51f){
			ButtonList.localPosition = new Vector2(30,-60);
			ButtonList.localScale = new Vector3(0.9f,1,1);
		}




	}


}
