/*
 * Handles the runner's single jump: Update casts a line from the runner to es against the land and
 * killerS layers to decide whether it is grounded and which animation to trigger, jump_up allows
 * one jump until landing, and FixedUpdate applies the upward push and resets the jump count when
 * grounded.
 */
using UnityEngine;

public class Runner_Jump : MonoBehaviour {
	/// <summary>
	/// Starts true, so the first physics step pushes the runner up once.
	/// </summary>
	public bool jump = true;
	public int sb;
	public int Jump_times;
	public bool is_inland;
	public GameObject es;
	public AudioClip Jump_clip;
	public Animator animitor;
	public float force;
	// Use this for initialization
	void Start () {
		animitor = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Physics2D.Linecast(transform.position,es.transform.position,1<<LayerMask.NameToLayer("land"))
		   || Physics2D.Linecast(transform.position,es.transform.position,1<<LayerMask.NameToLayer("killerS"))){
				is_inland=true;
				animitor.SetTrigger("Is_Landing");
		}else{
			is_inland = false;
			animitor.SetTrigger("isjump01");
		}

		Debug.DrawLine(transform.position,es.transform.position,Color.red,1f,true);
	}

	void FixedUpdate(){
		if(jump){
			// One push of 300 upward per request, then the request is cleared.
			rigidbody2D.AddForce(new Vector2(0,300));
			jump = false;
			is_inland = false;
		}

		if(is_inland){
			animitor.SetTrigger("Is_Landing");
			Jump_times =0;

		}
	}


	public void jump_up(){
		// Only one jump is allowed until FixedUpdate sees is_inland and sets Jump_times back to 0.
		if(Jump_times <1){
			Play_allsoumd.Instance.ALsound_buttonClick();
			jump=true;
			Jump_times++;
			audio.PlayOneShot(Jump_clip,0.7f);
		}
	}

	void OnCollisionEnter2D(Collision2D cs){


	}

}
