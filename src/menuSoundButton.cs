/*
 * Toggles the game between full volume and silence, swapping the sprite to match and saving the
 * choice under Volume, which MenuSound reads on start.
 */
using UnityEngine;

public class menuSoundButton : MonoBehaviour {
	public Sprite mute;
	public Sprite nomute;
	public bool isMute;
	
	// Use this for initialization
	void Start () {
		// GetFloat returns 0 for an unset key, so the button starts as muted unless a volume has
		// been saved.
		if(PlayerPrefs.GetFloat("Volume") == 0){
			isMute = true;
			GetComponent<SpriteRenderer>().sprite = mute;
		}else{
			isMute = false;
			GetComponent<SpriteRenderer>().sprite = nomute;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
		if(isMute){
			isMute = false;
			GetComponent<SpriteRenderer>().sprite = nomute;
			PlayerPrefs.SetFloat("Volume",1);
			AudioListener.volume = 1f;
		}else{
			isMute = true;
			GetComponent<SpriteRenderer>().sprite = mute;
			PlayerPrefs.SetFloat("Volume",0);
			AudioListener.volume = 0f;
		}
	}
}
