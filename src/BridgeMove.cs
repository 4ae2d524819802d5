/*
 * Moves the platform up and down every frame between height 0 and MoveRange. It flips the sign of
 * MoveSpeed when the platform passes either bound, and each step is per frame, not scaled by time.
 */
using UnityEngine;

public class BridgeMove : MonoBehaviour {
	public GameObject ThisBrindge;
	public float MoveRange;
	public float MoveSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		judge_range();

	}
	void judge_range(){
		if(gameObject.transform.position.y<0){
			if(MoveSpeed<=0)
				MoveSpeed=-MoveSpeed;
		}
		if(gameObject.transform.position.y>MoveRange){
			if(MoveSpeed>=0)
				MoveSpeed=-MoveSpeed;
		}
		move(MoveSpeed);

	
	}
	void move(float speed){
		gameObject.transform.Translate(new Vector3(0,speed,0));


	}

	

}
