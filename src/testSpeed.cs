using UnityEngine;

public class testSpeed : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		speed = 4.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Overwrites the shared speed every frame, so writes made elsewhere are replaced on the
		// next frame.
		Runner_Attribute.Now_AllSpeed = speed;
	}
}
