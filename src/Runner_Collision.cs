/*
 * Handles the runner's collisions with hazards. While dashing, touching Killer or special objects
 * deactivates them. Otherwise a Killer hit costs one life, plays a sound and, for 2.5 seconds,
 * keeps Runner_Attribute.Is_ByKilling set so the hit animation plays and further hits are ignored.
 */
using UnityEngine;

public class Runner_Collision : MonoBehaviour {
	public GameObject Run_0obj;
	private Animator Run_0_animator;
	public GameObject Run_0parent_obj;
	public bool startBykill;
	public float when_is_kill;
	public bool remberkilltime;

	// Use this for initialization
	void Start () {
		Run_0_animator = Run_0obj.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	   Kill_AndAnimator();
	}

	void OnCollisionEnter2D(Collision2D cs){
		if(Runner_Attribute.IS_dash){
			if(cs.gameObject.tag=="Killer" || cs.gameObject.tag=="special"){
				Play_allsoumd.Instance.ALsound_DashDONG();
				cs.gameObject.SetActive(false);
			}

		}else{
			// Is_ByKilling blocks repeated hits during the 2.5-second window.
			if(cs.gameObject.tag=="Killer" && !Runner_Attribute.Is_ByKilling){
				byKill ();
			}
		}
	}
	public void byKill(){
		startBykill = true;
		// remberkilltime makes runnerbykill record the hit time on its next frame.
		remberkilltime = true;
		Play_allsoumd.Instance.ALsound_byKilled();
		// The life count stops at zero instead of going negative.
		if(Runner_Attribute.Runner_LifeNum>0){
			Runner_Attribute.Runner_LifeNum --;
		}
	}
	public void runnerbykill(){

		if(startBykill){
			if(remberkilltime){
				when_is_kill = Time.time;
				remberkilltime = false;
			}
			if(Time.time - when_is_kill<2.5f){
				Runner_Attribute.Is_ByKilling = true;
			}else{
				Runner_Attribute.Is_ByKilling = false;
				startBykill = false;
			}
		}
	}
	private void Kill_AndAnimator(){
		runnerbykill();
		Killanima();
	}
	private void Killanima(){
		if(Runner_Attribute.Is_ByKilling){
			Run_0_animator.SetTrigger("runbykill");
		}
	}
	
	/// <summary>
	/// Also clears hazards that were already touching when a dash began, without the sound.
	/// </summary>
	void OnCollisionStay2D(Collision2D cs){
		if(Runner_Attribute.IS_dash){
			if(cs.gameObject.tag=="Killer"|| cs.gameObject.tag=="special" ){
				cs.gameObject.SetActive(false);
			}
			
		}
	}

}
