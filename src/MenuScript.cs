/*
 * Runs the title screen. The first click on this object plays the start sound, starts the bgm
 * object's music if it is idle, and fades in the logo, clouds and menu buttons. Escape plays an
 * exit clip and quits 0.7 seconds later. StopAllAudio stops every AudioSource except those tagged
 * bgm, so the background music carries on.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public bool flag;
	public GameObject menu;
	public AudioClip startsound, bgm;
	public AudioClip[] exitt;

	// Use this for initialization
	void Start () {
		// Stores LastStage as 1 only when nothing has been saved yet, so existing progress is
		// kept.
		if(!PlayerPrefs.HasKey("LastStage")){
			PlayerPrefs.SetInt("LastStage",1);
		}
		flag = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			StopAllAudio();
			// The integer Random.Range excludes its upper bound, so only exitt[0] or exitt[1]
			// plays, and the array needs at least two clips.
			audio.PlayOneShot(exitt[Random.Range(0,2)]);
			Invoke("quit",0.7f);
		}
	}
	
	void quit() {
		Application.Quit();
	}
	
	void OnMouseDown (){
		// flag lets the start sequence run once, and disabling the collider also blocks further
		// clicks.
		if(!flag){
			flag = true;
			StopAllAudio();
			audio.PlayOneShot(startsound);
			if(!GameObject.Find("bgm").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("bgm").GetComponent<AudioSource>().Play();
			}
			GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("logo").GetComponent<Animator>().Play("logoStart");
			GameObject.Find("touch").GetComponent<Animator>().Play("TouchFadeOut");
			GameObject.Find("cloud1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("cloud1").GetComponent<Animator>().Play("awan1move");
			GameObject.Find("cloud2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("cloud2").GetComponent<Animator>().Play("awan2move");
			menu.SetActive(true);
			GameObject.Find("gallery").GetComponent<Animator> ().Play("galeryFade");
			GameObject.Find("play").GetComponent<Animator>().Play("playFade");
			GameObject.Find("fb").GetComponent<Animator> ().Play("fbFade");
		}
	}
	
	public void StopAllAudio(){
		AudioSource[] sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach(AudioSource source in sources){
			if(source.tag == "bgm")
				continue;
			source.Stop();
		}
	}
}
