using UnityEngine;

public class GroundSound : MonoBehaviour {
	public static GroundSound Instance;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays the AudioSource attached to this same GameObject.
	/// </summary>
	public void PlayIT(){
		this.gameObject.audio.Play();
	}
}
