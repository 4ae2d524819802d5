using UnityEngine;

/// <summary>
/// Handles the attack action. A click when the attack box is hidden and no dash is running triggers
/// the attack animation and sound, and sets IS_dash for invulnerability. Update then keeps the box
/// active for 1.5 seconds, after which it hides the box, fires the return-to-run trigger and clears
/// IS_dash once.
/// </summary>
public class Runner_attKiller : MonoBehaviour {
	public GameObject AttBox;
	public GameObject Run_0;
	public Animator ThisAnim;
	private float  startatttime;
	private bool IsStart;
	private bool ShowGifOnce;
	private bool IsAtted;
	private bool close_once;


	// Use this for initialization
	void Start () {
		ThisAnim=Run_0.GetComponent<Animator>();
	}
	void Awake(){
		IsStart=false;
		IsAtted=false;
		startatttime=Time.time;
		ShowGifOnce=false;
		close_once=false;

	
	}
	
	// Update is called once per frame
	void Update () {
		ExeAttKiller();

	
	}
	void AttKiller(){
		if(!AttBox.activeSelf && !Runner_Attribute.IS_dash){
			IsStart=true;
			IsAtted=true;
			ThisAnim.SetTrigger("Isatt");
			Play_allsoumd.Instance.ALsound_Attact();
			Runner_Attribute.Is_ByKilling=false;
			//att的时候设置为主角为无敌闪耀状态
			Runner_Attribute.IS_dash=true;
		}

	}

	void ExeAttKiller(){
		if(IsStart){
			startatttime=Time.time;
			IsStart=false;
			ShowGifOnce=false;
			close_once=true;//关闭无敌状态的时候
		}
		if(IsAtted){
			// Example: an attack started at 8 keeps the box shown, re-firing the "Isatt" trigger
			// each frame, until the first frame after 9.5.
			if(Time.time-startatttime>1.5f){
				AttBox.SetActive(false);
				ThisAnim.SetTrigger("Isatt_torun");
				IsAtted=false;
				if(close_once){
					Runner_Attribute.IS_dash=false;
					close_once=false;
				}
			}else{
				AttBox.SetActive(true);
				ThisAnim.SetTrigger("Isatt");
				ShowGifOnce=true;
			}
			
		}

	}
}
