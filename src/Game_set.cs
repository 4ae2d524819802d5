/*
 * Drives the volume slider of the settings panel: Start loads GameSound, defaulting to 0.5, into
 * both the slider and the global AudioListener volume, and the click and exit handlers write the
 * slider value back to preferences.
 */
using UnityEngine;

public class Game_set : MonoBehaviour {
	public GameObject selefobj;
	public GameObject thiscount;
	public UISlider sd;
	public Transform test;
	public GameObject Soudobj;

	// Use this for initialization
	void Awake () {
		// Awake resolves the slider so that Start can read it.
		sd = thiscount.GetComponent<UISlider>();
	}
	void Start () {
		AudioListener.volume = 0.5f;
		sd.value =0.5f;
		LoadSound();
	}
	private void LoadSound(){
		if(!PlayerPrefs.HasKey("GameSound")){
			PlayerPrefs.SetFloat("GameSound",0.5f);
		}
		sd.value = PlayerPrefs.GetFloat("GameSound");
		AudioListener.volume = sd.value;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SetGame_Eixt(){
		selefobj.SetActive(false);
		PlayerPrefs.SetFloat("GameSound",sd.value);
	}
	/// <summary>
	/// Only this handler applies the volume at once; SetGame_Eixt just stores it and closes the
	/// panel.
	/// </summary>
	void Sound_Click(){
		AudioListener.volume = sd.value;
		PlayerPrefs.SetFloat("GameSound",sd.value);
	}
}
