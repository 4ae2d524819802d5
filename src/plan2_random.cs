using UnityEngine;

/// <summary>
/// Keeps one of eight child map layouts active. Start finds the children named after this object
/// plus "map_01" to "map_08" and shows one at random; changge_Map later picks another from the
/// cached array.
/// </summary>
public class plan2_random : MonoBehaviour {
	public string thisGameobj_name;
	public int who_need_hide;
	public GameObject[] thisPlan_child=new GameObject[8];
	public int count_chilidobj=8;
	// Use this for initialization
	void Start () {
		thisGameobj_name=this.gameObject.name;
		starit_to_hideoter();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//随机开始比赛
	public void starit_to_hideoter(){
		who_need_hide=get_randomnum.get_number_random(0,8);
		for(int i=0;i<8;i++){//检测赛道没有石头objcet
			//plan1是所有子集的前缀
			thisPlan_child[i]=GameObject.Find(thisGameobj_name+"map_0"+(i+1).ToString());
			if(i==who_need_hide)
				thisPlan_child[i].SetActive(true);
			else
				thisPlan_child[i].SetActive(false);
		}
		
	}
	public void changge_Map(){
		who_need_hide=get_randomnum.get_number_random(0,count_chilidobj);//下一套地图
		for(int i=0;i<count_chilidobj;i++){//检测赛道没有石头objcet
			
			// Every child is first activated with all its descendants, so pieces deactivated
			// during play come back before the unused layouts are hidden again.
			if(i==who_need_hide)
				thisPlan_child[i].SetActiveRecursively(true);
			else{
				thisPlan_child[i].SetActiveRecursively(true);
				thisPlan_child[i].SetActive(false);
			}
			
		}
		
	}


}
