using UnityEngine;

public class get_randomnum : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity's integer Random.Range excludes the upper bound, so (0,8) yields 0 to 7.
	/// </summary>
	public static int get_number_random(int small,int max){
		return Random.Range(small,max);
	}
}
