using UnityEngine;

/// <summary>
/// Pulls this object toward target while Attract_money is set and the static Money_fly_isok is
/// false. The pull covers a thousandth of the remaining distance per frame, only within 20 units on
/// x and only when Money_fly_judge is on. Start looks up "run_0" and fixes Money_FlyTime at 2.
/// </summary>
public class money_fly_toplayer : MonoBehaviour {
	public GameObject money_object;
	public GameObject Runner_obj;
	public AudioClip ob;
	public float Money_speed=100;
	public static bool Money_fly_isok;
	public  float Money_FlyTime;
	public Transform target;
	public bool Money_fly_judge;

	// Use this for initialization
	void Start () {
		money_object=this.gameObject;
		Runner_obj=GameObject.Find("run_0");
		Money_FlyTime=2f;
	}
	
	// Update is called once per frame
	void Update () {

		if(Runner_Attribute.Attract_money){

			if(!Money_fly_isok){
				if(target.position.x-transform.position.x<20 &&target.position.x-transform.position.x>-20){
					auto_towards_target();
				}
			}

		}
		
	}
	void auto_towards_target(){
		if(Money_fly_judge){
			this.transform.position =Vector2.Lerp(this.transform.position,target.position,0.001f);
		}
		
	}
	void OnTriggerEnter2D(Collider2D cl){ 
		
	}
	void OnCollisionEnter2D(Collision2D cd){
		
	}
}
