using UnityEngine;

public class Run_0_AttracMoney : MonoBehaviour {
	public float StartTime;
	public float StayInTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Attract_Money(){
		
	}
}
