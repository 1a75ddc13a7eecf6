using UnityEngine;

public class Box1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadingScreen.loadLevel ("MainMenu");
		}
	}

	void OnMouseDown(){
		// The isPlaying guard stops taps made during the click sound from queueing more loads; the
		// 0.7 s delay lets the sound play first.
		if(!audio.isPlaying){
			StopAllAudio();
			audio.Play();
			Invoke("loadLevel",.7f);
		}
		
	}

	void loadLevel(){
		LoadingScreen.loadLevel ("Stage1");
	}

	public void StopAllAudio()
	{
		AudioSource[] sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource source in sources)
		{
			if (source.tag == "bgm")  //check if audio has tag "bgm"
            continue;                  //if true skip this music

			source.Stop();
		}
	}
}
