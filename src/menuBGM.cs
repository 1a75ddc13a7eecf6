/*
 * Keeps a single background music object alive across scenes. Each frame it compares the previous
 * scene name with the loaded one and switches or stops its clip for that transition.
 */
using UnityEngine;

public class menuBGM : MonoBehaviour {
	public string oldLevel;

	void Awake(){
		// If more than one object tagged bgm exists, this copy destroys itself. Otherwise it
		// survives scene loads and keeps its audio.
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("bgm");
		if (objs.Length > 1) {
			Destroy (this.gameObject);
		} else {
			DontDestroyOnLoad (this.transform.gameObject);
		}
	}

	// Use this for initialization
	void Start () {
		oldLevel = Application.loadedLevelName;
	}
	
	// Update is called once per frame
	void Update () {
		// oldLevel is updated at the end, so each scene change is handled exactly once.
		if(oldLevel != Application.loadedLevelName){
			if(oldLevel == "MainMenu"){
				if(Application.loadedLevelName == "Gallery"){
					audio.Stop();  
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/2");
					audio.Play();  
				}
			} else if(oldLevel == "Gallery"){
				if(Application.loadedLevelName == "MainMenu"){
					audio.Stop();  
					// No Play is called here, so the main menu stays silent after returning from
					// the gallery.
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/3");
				}
			} else if(oldLevel == "StageSelect"){
				if(Application.loadedLevelName != "MainMenu"){
					audio.Stop();  
					// The int Random.Range excludes 9, so one of clips 4 to 8 is picked.
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/"+Random.Range(4,9));
					audio.Play();  
				} else {
					audio.Stop();  
				}
			} else if(oldLevel == "ScoreBoard"){
				if(Application.loadedLevelName == "StageSelect"){
					audio.Stop();  
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/3");
					audio.Play();  
				} else {
					audio.Stop();  
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/"+Random.Range(4,9));
					audio.Play();  
				}
			} else { // It was in a Level
				// Any scene not named above counts as a stage: the music stops on the score board
				// and clip 3 starts on stage select.
				if(Application.loadedLevelName == "ScoreBoard"){
					audio.Stop();  
				} else if(Application.loadedLevelName == "StageSelect"){
					audio.Stop();  
					audio.clip = Resources.Load<AudioClip>("bgm/cutenlovely/3");
					audio.Play();  
				}
			}
			oldLevel = Application.loadedLevelName;
		}
	}
}
