/*
 * Shows the remaining lives by shifting a panel's clip offset, 90 units per life, from -10 at zero
 * lives to 260 at three.
 */
using UnityEngine;

public class Life_line : MonoBehaviour {
	public GameObject Life_num;
	private UIPanel  lifePanel ;
	// Use this for initialization
	void Start () {
		lifePanel=Life_num.GetComponent<UIPanel>();
	}
	
	// Update is called once per frame
	void Update () {
		Cos_length();
	}
	void Cos_length(){
		// Any other count leaves the offset unchanged.
		switch(Runner_Attribute.Runner_LifeNum){
		case 3:
			lifePanel.clipOffset=new Vector2(260,0);
			break;
		case 2:
			lifePanel.clipOffset=new Vector2(170,0);
			break;
		case 1:
			lifePanel.clipOffset=new Vector2(80,0);
			break;
		case 0:
			lifePanel.clipOffset=new Vector2(-10,0);
			break;

		}

	}
}
