using UnityEngine;

public class closeA : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		GetComponent<SpriteRenderer>().color = new Color32(172,167,167,128);
	}
	
	void OnMouseUp(){
		GetComponent<SpriteRenderer>().color = new Color32(128,128,128,128);
		// Resets the touch count before leaving so the next play does not inherit it.
		PlayerPrefs.SetInt("FinishTouch", 0);
		LoadingScreen.loadLevel("StageSelect");
	}
}
