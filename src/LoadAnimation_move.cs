using UnityEngine;

public class LoadAnimation_move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		move();

	}
	private void move(){
		// Moves 0.01 units per frame, so speed depends on frame rate.
		transform.Translate(Vector2.right*0.01f);
		if(!gameObject.activeSelf){
			transform.localPosition  =  new Vector2(-200,0);
		}
	}
	/// <summary>
	/// Each new showing restarts from x = -200.
	/// </summary>
	void OnDisable(){
		transform.localPosition  =  new Vector2(-200,0);
	}
}
