/*
 * Recycles a level segment. Once this marker falls left of the camera, its parent moves 125 units
 * ahead with y and z set to 0. For parents named plan1 to plan5, its plan2_random then picks a new
 * layout.
 */
using UnityEngine;

public class trigger_move : MonoBehaviour {
	public string ParentPlan_name;
	public GameObject parent_Gameobject;
	public GameObject Camera_obj;//相机所在//

	// Use this for initialization
	void Start () {
		ParentPlan_name=this.transform.parent.name;
		parent_Gameobject=GameObject.Find(ParentPlan_name);
	}
	
	// Update is called once per frame
	void Update () {
		//如果相机移动到镜像位置，则进行场景移动
		if(this.transform.position.x <Camera_obj.transform.position.x){
			move();
		}
		
	}
	void OnTriggerEnter2D(Collider2D cs) { 
		
	}
	void move(){
		// Example: a segment at x 0 moves to 125, which puts the marker ahead of the camera again,
		// so the move happens once per pass.
		parent_Gameobject.transform.position=new Vector3(parent_Gameobject.transform.position.x+125,0,0);

		if(ParentPlan_name=="plan1"){
			parent_Gameobject.GetComponent<plan2_random>().changge_Map();
		}  
		if(ParentPlan_name=="plan2"){
			parent_Gameobject.GetComponent<plan2_random>().changge_Map();
		}   
		if(ParentPlan_name=="plan3"){
			parent_Gameobject.GetComponent<plan2_random>().changge_Map();
		}   
		if(ParentPlan_name=="plan4"){
			parent_Gameobject.GetComponent<plan2_random>().changge_Map();
		}   
		if(ParentPlan_name=="plan5"){
			parent_Gameobject.GetComponent<plan2_random>().changge_Map();
		}   
	}
	
}
