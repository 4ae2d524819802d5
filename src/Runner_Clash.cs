using UnityEngine;

/// <summary>
/// Handles the runner's collisions. Outside dash and knockback, a "Killer" hit calls byKill on the
/// Runner_Collision taken from run_x. While dashing, any "Killer" or "specail" object touched is
/// deactivated.
/// </summary>
public class Runner_Clash : MonoBehaviour {
	public GameObject thisob;
	public UILabel lable1;
	public static string Run_0_OBJCollisionwho;
	public GameObject run_x;
	public Runner_Collision cll;
	private string myttest;
	// Use this for initialization 
	void Start () {
	
		cll=run_x.GetComponent<Runner_Collision>();
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	
	void OnCollisionEnter2D(Collision2D cs) {
		//遍历全部场景角色碰到
	
		if(!Runner_Attribute.IS_dash && !Runner_Attribute.Is_ByKilling && cs.gameObject.tag=="Killer"){
			cll.byKill();

		}
		if(Runner_Attribute.IS_dash){

			if(cs.gameObject.tag=="Killer" || cs.gameObject.tag=="specail"){
				//死敌我方
				cs.gameObject.SetActive(false);
			}
		}
		
	}
}
