using UnityEngine;

/// <summary>
/// Shows the gallery picture of the current stage, with a per-stage position and scale so it fits
/// the board.
/// </summary>
public class ScoreBoardBG : MonoBehaviour {
	private int unlockedLevel;

	// Use this for initialization
	void Start () {
		unlockedLevel = PlayerPrefs.GetInt("CurrentStage");

		// The sprite path uses the stage number, so each stage needs a matching image under
		// image/Galery.
		GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("image/Galery/" + unlockedLevel);

		// Stages without a branch here keep the position and scale set in the scene.
		if (unlockedLevel == 1) {
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 2) {
			transform.localPosition = new Vector3 (3.78f,-1.32f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (unlockedLevel == 3) {
			transform.localPosition = new Vector3 (3.78f,0.29f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (unlockedLevel == 4) {
		} else if (unlockedLevel == 5) {
			transform.localPosition = new Vector3 (0,0.6f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 6) {
			transform.localPosition = new Vector3 (0,0.6f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 7) {
			transform.localPosition = new Vector3 (-3.33f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (unlockedLevel == 8) {
			transform.localPosition = new Vector3 (1.15f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (unlockedLevel == 9) {
			transform.localPosition = new Vector3 (-1.44f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (unlockedLevel == 10) {
			transform.localPosition = new Vector3 (0.64f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (unlockedLevel == 11) {
			transform.localPosition = new Vector3 (-3.06f,-0f,0);
			transform.localScale = new Vector3 (2.7f,2.7f,0);
		} else if (unlockedLevel == 12) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 13) {
			transform.localPosition = new Vector3 (-2.66f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (unlockedLevel == 14) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 15) {
			transform.localPosition = new Vector3 (0.87f,-0f,0);
			transform.localScale = new Vector3 (1.6f,1.6f,0);
		} else if (unlockedLevel == 17) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.1f,1.1f,0);
		} else if (unlockedLevel == 18) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 19) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (unlockedLevel == 20) {
			transform.localPosition = new Vector3 (3.36f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (unlockedLevel == 21) {
			transform.localPosition = new Vector3 (1.71f,-0f,0);
			transform.localScale = new Vector3 (2.2f,2.2f,0);
		} else if (unlockedLevel == 22) {
			transform.localPosition = new Vector3 (0.13f,-0f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (unlockedLevel == 23) {
			transform.localPosition = new Vector3 (-3.12f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (unlockedLevel == 24) {
			transform.localPosition = new Vector3 (0.08f,-0f,0);
			transform.localScale = new Vector3 (1.5f,1.5f,0);
		} else if (unlockedLevel == 25) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (unlockedLevel == 26) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (unlockedLevel == 27) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (unlockedLevel == 28) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (unlockedLevel == 29) {
			transform.localPosition = new Vector3 (-4.22f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (unlockedLevel == 30) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// The Escape key, which is the Android back button, returns to stage select.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScreen.loadLevel("StageSelect");
		}
	}
}
