/*
 * Scene button that tints itself while pressed. On release it clears the saved FinishTouch count
 * and loads the next stage.
 */
using UnityEngine;

public class NextLevelButtonA : MonoBehaviour {
	public int currStage;
	public int score;
	// Use this for initialization
	void Start () {
		currStage = PlayerPrefs.GetInt("CurrentStage");
		score = PlayerPrefs.GetInt("FinishTouch");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		GetComponent<SpriteRenderer>().color = new Color32(172,167,167,128);
	}
	void OnMouseUp(){
		GetComponent<SpriteRenderer>().color = new Color32(128,128,128,128);
		PlayerPrefs.SetInt("FinishTouch", 0);
		// For example, CurrentStage 4 loads "Stage5".
		LoadingScreen.loadLevel("Stage"+(currStage+1));
	}
}
