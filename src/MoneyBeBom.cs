/*
 * Recycles a coin. It remembers where it was placed and is pulled toward the target while
 * Attract_money is set. When "run_0" touches it, it is hidden and counted. Once it falls behind
 * the camera it returns to its remembered spot and jumps 40 units ahead, with renderer and
 * collider back on and a fresh position to record.
 */
using UnityEngine;

public class MoneyBeBom : MonoBehaviour {
	public AudioClip moneyBom;
	public bool This_Money_isHide;
	public string Collision_OB_Name;
	public GameObject money_object;
	public GameObject Runner_obj;
	public AudioClip ob;
	public float Money_speed;
	public Transform target;
	public bool Money_Is_BeAttraced;
	public Vector2 rember_BehandAttraced_vector2;
	public bool Need_Rember_vector2;

	public bool st;
	
	// Use this for initialization
	void Start () {
		Need_Rember_vector2=true;
	}
	
	// Update is called once per frame
	void Update () {
		// 金币吸引--//
		auto_towards_target();
		
		//移不能见范围的时候//
		if(this.transform.position.x+5<Camera_move.CameraPosition_X-10){
			//将到达下一个位置//
			this.transform.position =rember_BehandAttraced_vector2;
			This_Money_isHide=true;
		}
		// Recycling runs in the same frame the coin goes off screen, so the jump starts from the
		// remembered spot; a coin first recorded at x 12 comes back at x 52.
		if(This_Money_isHide){
			//放到前方的下一个位置//
			MoneyRunNextPosition();
			This_Money_isHide=false;

		}
	}
	// 使得 钱币被 吸引--金币吸收--//
	void auto_towards_target(){
		//记录之前的位置，放在攻击之前//
		if(Need_Rember_vector2){
			rember_BehandAttraced_vector2=this.transform.position;
			Need_Rember_vector2=false;

		}
		if(Runner_Attribute.Attract_money ){
			// Only coins within 5 units of the target on x are pulled, each frame by a fifth of
			// the remaining distance. Farther coins and coins already eaten are held at the
			// remembered spot.
			if(target.position.x-transform.position.x> -5){
				if(target.position.x-transform.position.x<5){
					if(!Money_Is_BeAttraced){
						//直接迁移有问题//
						this.transform.position =Vector2.Lerp(this.transform.position,target.position,0.2f);
					}else{
						this.transform.position =rember_BehandAttraced_vector2;
					}
				}else{
					this.transform.position =rember_BehandAttraced_vector2;
				}
			}else{
				this.transform.position =rember_BehandAttraced_vector2;
			}

			
		}

		
	}
	void OnTriggerEnter2D(Collider2D cd){
		try{
		Collision_OB_Name=cd.gameObject.name;
		}catch{}
			//如果是角色
			if(Collision_OB_Name=="run_0"){
				Run_0_CollisionMoney();
				
			}

	}
	/// <summary>
	/// The coin stays put but invisible and without a collider until MoneyRunNextPosition turns
	/// them back on. Money_Is_BeAttraced keeps the attract step from moving it meanwhile.
	/// </summary>
	void Run_0_CollisionMoney(){
		//播放声响之前要找到物体//
		GameObject soundobj=GameObject.Find("Box_AddCamera");
		//金币碰撞效果//
		soundobj.GetComponent<Play_allsoumd>().ALsound_moneydomp();
		renderer.enabled=false;//让金币隐藏//
		this.gameObject.collider2D.enabled=false;//让金币碰撞体暂时消失//
		this.transform.position=this.rember_BehandAttraced_vector2;//接下来的位置//
		Money_Is_BeAttraced=true;//被吃掉//
		Runner_Attribute.Money_number ++;//加一//

	}
	void playsound(){
		this.audio.PlayOneShot(this.moneyBom,0.7f);
		
	}
	void MoneyRunNextPosition(){
		renderer.enabled=true;//让金币显示//
		this.gameObject.collider2D.enabled=true;//恢复金币碰撞体//
		transform.position=new Vector2(this.transform.position.x+40,this.transform.position.y);
		Money_Is_BeAttraced=false;//没有被吃掉//
		Need_Rember_vector2=true;//重新记录位置//
	}
}
