/*
 * Applies the saved Volume to the listener, first setting it to 1 if it is unset. It then starts
 * this object's audio one second later, and plays startEffect once on any frame where
 * playStartEffect is set.
 */
using UnityEngine;

public class MenuSound : MonoBehaviour {

	public float vol;
	public AudioClip startEffect, bgm;
	public bool playStartEffect;
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("Volume")){
			PlayerPrefs.SetFloat("Volume",1f);
		}
		vol = PlayerPrefs.GetFloat("Volume");
		AudioListener.volume = vol;
		Invoke("startSound",1f);
	}
	
	public void startSound(){
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		if(playStartEffect){
			playStartEffect = false;
			audio.PlayOneShot(startEffect);
		}
	}
}
