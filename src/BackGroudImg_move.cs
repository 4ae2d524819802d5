using UnityEngine;

public class BackGroudImg_move : MonoBehaviour {
	public GameObject thiscamere;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the camera is more than 20 units ahead, the image jumps 60 units forward, recycling
		// it as tiling background.
		if(thiscamere.transform.position.x-20>transform.position.x){
			transform.position=new Vector3(transform.position.x+60,transform.position.y,transform.position.z);
		}

	}
}
