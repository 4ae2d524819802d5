/*
 * After an object named "run_0" hits it, Thisxj is deactivated once Settime seconds pass. The
 * first Update after the hit records the start time.
 */
using UnityEngine;

public class Killer_xj : MonoBehaviour {
	public GameObject Thisxj;
	public float Settime;
	private float Nowtime;
	private bool IsStart;
	private bool isHIDE;
	// Use this for initialization
	void Start () {
		isHIDE=true;
		IsStart=false;
	}
	
	// Update is called once per frame
	void Update () {
		Judge_Hide();
	}

	void OnCollisionEnter2D(Collision2D cd){
		if(cd.gameObject.name=="run_0"){
			isHIDE=false;
			IsStart=true;
		}

	}
	void Judge_Hide(){
		if(!isHIDE){
			if(IsStart){
				Nowtime=Time.time;
				IsStart=false;
			}
			// With Settime 2 and a start at 5, it hides on the first frame past 7.
			if(Time.time-Nowtime>Settime){
				Thisxj.SetActive(false);
				isHIDE=true;
			}
		}

	}
}
