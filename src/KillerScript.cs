using UnityEngine;

/// <summary>
/// Hides the enemy when the runner collides with it, or when any trigger touches it.
/// </summary>
public class KillerScript : MonoBehaviour {
	public GameObject  ThisKiller;
	public GameObject runnerobj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void  OnCollisionEnter2D(Collision2D cd){
		if(cd.gameObject.name==runnerobj.name){
			ThisKiller.SetActive(false);
		}

	}
	void OnTriggerEnter2D(Collider2D cd){
		if(cd.gameObject.name!=null){
			ThisKiller.SetActive(false);
			
		}

	}
}
