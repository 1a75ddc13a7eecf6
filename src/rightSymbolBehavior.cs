/*
 * Flashes a right-answer marker: show stops other non-bgm sounds, plays this object's audio,
 * enables its texture and move animation, and hide restores idle and hides it 1.5 seconds later.
 */
using UnityEngine;

public class rightSymbolBehavior : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void show(){
		StopAllAudio ();
		this.audio.Play ();
		this.guiTexture.enabled = true;
		GetComponent<Animator>().Play("gameplayRightMove");
		Invoke("hide",1.5f);

	}

	private void hide(){
		GetComponent<Animator>().Play("gameplayRightIdle");
		this.guiTexture.enabled = false;
	}

	public void StopAllAudio(){
		AudioSource[] sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[]; 
		
		foreach (AudioSource source in sources) {
			// Sources tagged bgm keep playing; all others stop.
			if(source.tag =="bgm"){
				continue;
			}
			source.Stop();
		}
	}
}
