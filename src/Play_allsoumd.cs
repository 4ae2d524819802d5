/*
 * Central sound player reached through the static Instance set in Start. Each method plays its
 * assigned clip as a one-shot on this object's audio source at volume 0.8, so sounds overlap
 * rather than cut each other off.
 */
using UnityEngine;

public class Play_allsoumd : MonoBehaviour {
	public static Play_allsoumd Instance;
	public AudioClip Money_domp;
	public AudioClip Jump_up;
	public AudioClip Buttion_click;
	public AudioClip ByKilled;
	public AudioClip AddLife;
	public AudioClip DashDong;
	public AudioClip AttactSound;
	public AudioClip Sou;
	
	// Use this for initialization
	void Start () {
		Instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ALsound_moneydomp(){
		audio.PlayOneShot(Money_domp,0.8f);

	}
	public void ALsound_jump_up(){
		audio.PlayOneShot(Jump_up,0.8f);
	}
	public void ALsound_buttonClick(){
		audio.PlayOneShot(Buttion_click,0.8f);
	}
	public void ALsound_byKilled(){
		audio.PlayOneShot(ByKilled,0.8f);
	
	}
	public void ALsound_AddLife(){
		audio.PlayOneShot(AddLife,0.8f);
	}
	public void ALsound_DashDONG(){
		audio.PlayOneShot(DashDong,0.8f);
	}
	/// <summary>
	/// The attack plays two clips together, the second at half volume.
	/// </summary>
	public void ALsound_Attact(){
		audio.PlayOneShot(AttactSound,0.8f);
		audio.PlayOneShot(Sou,0.5f);
	}
	
}
