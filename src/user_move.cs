/*
 * Moves the runner and manages dash and flight. Each frame Update moves this object right at
 * Runner_speed, adds 2 when the runner falls more than 2 units behind the camera, then runs the
 * dash and flight timers, both of which use ToBeDash, and then the dash cooldown. Flying spends
 * one FlyTimes use and holds the runner at height 2.5. Runner_Attribute holds the shared speed and
 * the dash, fly and hit flags that other scripts read.
 */
using UnityEngine;

public class user_move : MonoBehaviour {
	public GameObject Camere_obj;
	public GameObject Run_0_objct;
	public GameObject test_gamobj;
	public float Runner_speed;
	public Animator Runner_animator;
	public bool test;
	private bool islanding;
	public GameObject FootPoint;
	public bool Runner_is_dash;
	public float Get_NowAllSpeed;

	public bool IS_Runner_fly;
	public GameObject Run0_footpoint;
	public bool Flyer_is_overland;
	public bool Run_codeOnce;

	public float Runner_dashtime;
	public bool Rember_Dash_startTime;

	public float Rember_mathtime;
	public bool Is_rember_DashTime;
	public bool statr_rembercd;
	public bool CanBeDash;
	public GameObject Dash_buttom;



	// Use this for initialization
	void Start () {
		// These lookups by name replace any Inspector values for the two fields.
		Camere_obj = GameObject.Find("Box_AddCamera");
		Run_0_objct = GameObject.Find("run_0");
		get_defalutRunnerSpeend();
		Runner_animator = Run_0_objct.GetComponent<Animator>();

		IS_Runner_fly = false;
		Flyer_is_overland = false;
		Run_codeOnce = false;
		Is_rember_DashTime = true;
		CanBeDash = true;
	}
	void Awake(){
	}

	// Update is called once per frame
	void Update () {
		islanding = Physics2D.Linecast(Run_0_objct.transform.position,FootPoint.transform.position,1<<LayerMask.NameToLayer("land"));
		Runner_run();
		Runner_startDash_Executive();
		Runner_fly_Executive();
		MathTime();

	}
 	
	void FixeUpdate(){
	}


	private void Runner_run(){
		if(!Runner_Attribute.Game_is_stop){
			transform.Translate(Vector2.right*Time.deltaTime*Runner_speed);
			// Behind the camera by more than 2 units gives base speed plus 2; ahead of camera x
			// minus 0.2 gives the base again. Between the two the current speed is kept, so the
			// boost lasts until the runner has nearly caught up.
			if(Run_0_objct.transform.position.x<Camere_obj.transform.position.x-2f){
				Runner_speed = Runner_Attribute.Set_NowSpeed+2;
			}else if(Run_0_objct.transform.position.x>Camere_obj.transform.position.x -0.2){
				Runner_speed = Runner_Attribute.Set_NowSpeed;
			}
		}
	}
	//------------------------------------------------
	private void get_defalutRunnerSpeend(){
		Runner_speed = Runner_Attribute.Set_NowSpeed;
	}
	//-------------------------------------------------------------
	public void Runner_startDash_Contorl(){
		// CanBeDash is cleared here and restored by MathTime after 5 seconds, so a new dash can
		// start at most once per cooldown; dashing is refused while flying or paused.
		if(!IS_Runner_fly && CanBeDash && !Runner_Attribute.Game_is_stop){
			Play_allsoumd.Instance.ALsound_buttonClick();
			Runner_Attribute.Is_ByKilling = false;
			Runner_is_dash = true;
			CanBeDash = false;
		}
	}
	private void Runner_startDash_Executive(){
		if(Runner_is_dash){
			// A dash lasts 3 seconds.
			if(ToBeDash(3.0f,1)){
				Runner_animator.SetTrigger("Run_to_Dash");
			}else{
				Runner_is_dash= false;
				Runner_Attribute.IS_dash = false;
			}
		}else{
			// Set on every frame without a dash.
			Runner_animator.SetTrigger("Dash_to_Run");
		}                       
	}
	//-----------------------------------------------------------
	public void Runner_fly_contorl(){
		int FlyTimes = PlayerPrefs.GetInt("FlyTimes");
		// Flying is refused while flying or dashing; with no uses left the shop prompt is shown
		// and nothing is spent.
		if(!IS_Runner_fly  && !Runner_is_dash ){
			if(FlyTimes>0){
				Play_allsoumd.Instance.ALsound_buttonClick();
				Runner_Attribute.Is_ByKilling = false;
				IS_Runner_fly = true;
				PlayerPrefs.SetInt("FlyTimes",FlyTimes-1);
				PlayerPrefs.Save();
			}else{
				Game_shop.instance.ShowTell();
			}
		}
	}
	private void Runner_fly_Executive(){
		if(IS_Runner_fly){
			if(!Flyer_is_overland){
				Runner_animator.SetTrigger("Run_to_fly");
				Flyer_is_overland = true;
			}
			// Flight lasts 5 seconds on the same timer as dash, which is why each control method
			// refuses to start while the other is active.
			if(!ToBeDash(5.0f,2)){
				Runner_Jump setland = Run_0_objct.GetComponent<Runner_Jump>();
				// Marks the runner as landed on its Runner_Jump when flight ends.
				setland.is_inland = true;
				Runner_animator.SetTrigger("fly_to_run");
				Flyer_is_overland = false;
				IS_Runner_fly = false;
				Runner_Attribute.Is_fly = false;
				Runner_Attribute.IS_dash = false;
				Runner_is_dash = false;
			}else{
				// Pins the runner at y = 2.5 while flying and pushes it up by 100 whenever it is
				// falling.
				Run_0_objct.transform.position = new Vector3(Run_0_objct.transform.position.x,2.5f,Run_0_objct.transform.position.z);
				if(Run_0_objct.rigidbody2D.velocity.y<0){
					
					Run_0_objct.rigidbody2D.AddForce(new Vector2(0,100));
				}
			}
		}
		else{

		}
	}

	/// <summary>
	/// Returns true while less than StayDash_Times seconds have passed since the first call of a
	/// run. The first call records the start time and the base speed; while active it sets speed to
	/// that base plus 2 and sets IS_dash, plus Is_fly when What_event is not 1. The first call
	/// after expiry lowers speed by 2, clears the flags and resets, so the next call starts a new
	/// run. Example: base 4 gives 6 for 3 seconds, then 4.
	/// </summary>
	private bool ToBeDash(float StayDash_Times,int What_event){

		if(!Rember_Dash_startTime){
			Runner_dashtime = Time.time;
			Rember_Dash_startTime = true;
			Get_NowAllSpeed = Runner_Attribute.Set_NowSpeed;
		}
		if(Time.time - Runner_dashtime<StayDash_Times){

			if(What_event ==1){
				Runner_Attribute.IS_dash = true;
			}else{
			
				Runner_Attribute.IS_dash = true;
				Runner_Attribute.Is_fly = true;
			}
			Runner_Attribute.Set_NowSpeed = Get_NowAllSpeed+2;
			Runner_speed = Runner_Attribute.Set_NowSpeed;
			return true;
		}else{
			// Subtracts 2 from the current shared speed instead of restoring the saved base, so a
			// change made to Set_NowSpeed during the boost carries over.
			Runner_Attribute.Set_NowSpeed -=2;
			Runner_speed = Runner_Attribute.Set_NowSpeed;
			Runner_is_dash = false;
			Rember_Dash_startTime = false;
			if(What_event ==1){
				Runner_Attribute.IS_dash = false;
			}else{
				Runner_Attribute.IS_dash = false;
				Runner_Attribute.Is_fly = false;
			}
			return false;
			
		}
	}

	/// <summary>
	/// The first frame after CanBeDash is cleared records the time; the dash button stays hidden
	/// until more than 5 seconds have passed, then it reappears and dash is allowed again. The
	/// timer starts with the dash, so the 3-second dash counts toward the 5.
	/// </summary>
	private void MathTime() {
		if(!CanBeDash){
			if(Is_rember_DashTime){
				Rember_mathtime = Time.time;
				Is_rember_DashTime = false;
			}
			if(Time.time - Rember_mathtime >5){
				CanBeDash = true;
				Dash_buttom.SetActive(true);
				Is_rember_DashTime =true;
			}else{
				Dash_buttom.SetActive(false);
			}
		}
	}
}
