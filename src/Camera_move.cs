using UnityEngine;

public class Camera_move : MonoBehaviour {

	public float now_speed;

	//角色的狀態
	public bool start;
	
	//攝影機位置 用來參考做背景現實的位置
	public static float CameraPosition_X;
	public float NoStaticCMX;
	public GameObject Run_01;
	public bool testSTop;
	
	void Start () {
	
	}
	
	void Update () {
	now_speed = Runner_Attribute.Set_NowSpeed;
	
	
	// Updated every frame, even while the game is stopped, so scripts reading this static always
	// see the current camera x.
	CameraPosition_X = transform.position.x;
	
	
		if(Runner_Attribute.Game_is_stop == false){
			move();}
	}
	
	
	void move(){
	now_speed = Runner_Attribute.Set_NowSpeed;
	
	// Scaling by deltaTime makes now_speed a world-space distance per second, independent of frame
	// rate.
	transform.Translate (Vector2.right * Time.deltaTime *  now_speed, Space.World);
	}
	
}
