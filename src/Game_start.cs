/*
 * Works as a pause button, toggling between paused and running by flipping Game_is_stop, timeScale
 * and the pause panel. It shows the "begin" sprite while stopped and "stop" otherwise.
 */
using UnityEngine;

public class Game_start : MonoBehaviour {
	public UISprite sp;
	public bool lisenner;
	public GameObject Game_stopshow;
	// Use this for initialization
	void Start () {
		sp=this.gameObject.GetComponent<UISprite>();
	}

	// Update is called once per frame
	void Update () {
		judge_GameIsStop();
	}

	void Start_click(){
		// Ignored once the runner is dead or while a shop window is open, so it cannot resume a
		// game the shop froze.
		if(!Runner_Attribute.Runner_is_dealth && !Game_shop.instance.IsBuying()){
			
			if(Runner_Attribute.Game_is_stop){
				Time.timeScale=1;
				Runner_Attribute.Game_is_stop=false;
				Game_stopshow.SetActive(false);
			}else{
				Time.timeScale=0;
				Game_stopshow.SetActive(true);
				Runner_Attribute.Game_is_stop=true;

			}


		}
	}

	void judge_GameIsStop(){
		if(Runner_Attribute.Game_is_stop)
			sp.spriteName="begin";
		else
			sp.spriteName="stop";
	}

}
