/*
 * A click plays this button's sound and stops all audio not tagged bgm, then loads StageSelect
 * through LoadingScreen 0.7 seconds later.
 */
using UnityEngine;

public class playButton : MonoBehaviour {

	public AudioClip ganbatte;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
		// While the sound is still playing, further clicks schedule no extra load.
		if(!audio.isPlaying){
			StopAllAudio();
			audio.Play();
			Invoke("loadLevel",0.7f);
		}
	}
	
	void loadLevel(){
		LoadingScreen.loadLevel("StageSelect");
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
