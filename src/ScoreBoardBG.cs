/*
 * Score board background. It loads the gallery image named after the current stage number and
 * moves and scales it with values fixed per stage. Afterwards it watches every frame for Escape,
 * which returns to stage select.
 */
using UnityEngine;

public class ScoreBoardBG : MonoBehaviour {
	private int currStage;

	// Use this for initialization
	void Start () {
		// Read once in Start. A missing key yields 0, so the path becomes "image/Galery/0" and no
		// branch below changes the transform.
		currStage = PlayerPrefs.GetInt("CurrentStage");

		// Resources.Load returns null when no sprite exists at that path, which leaves the
		// renderer without a sprite.
		GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("image/Galery/" + currStage);

		// Stage 1 only scales and keeps the position set in the scene. Stage 4 changes nothing.
		// Stage 16 and any stage above 30 have no branch, so they keep the scene's transform as
		// well.
		if (currStage == 1) {
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 2) {
			// Stages 2 and 3 share x and scale and differ only in y.
			transform.localPosition = new Vector3 (3.78f,-1.32f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (currStage == 3) {
			transform.localPosition = new Vector3 (3.78f,0.29f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (currStage == 4) {
		} else if (currStage == 5) {
			// Stages 5 and 6 use identical values.
			transform.localPosition = new Vector3 (0,0.6f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 6) {
			transform.localPosition = new Vector3 (0,0.6f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 7) {
			// From stage 7 on, y is always 0, written as -0f, and only x and scale vary. For
			// example, stage 7 moves 3.33 units left at three times size.
			transform.localPosition = new Vector3 (-3.33f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (currStage == 8) {
			transform.localPosition = new Vector3 (1.15f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (currStage == 9) {
			transform.localPosition = new Vector3 (-1.44f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (currStage == 10) {
			transform.localPosition = new Vector3 (0.64f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (currStage == 11) {
			transform.localPosition = new Vector3 (-3.06f,-0f,0);
			transform.localScale = new Vector3 (2.7f,2.7f,0);
		} else if (currStage == 12) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 13) {
			transform.localPosition = new Vector3 (-2.66f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (currStage == 14) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 15) {
			transform.localPosition = new Vector3 (0.87f,-0f,0);
			transform.localScale = new Vector3 (1.6f,1.6f,0);
		} else if (currStage == 17) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.1f,1.1f,0);
		} else if (currStage == 18) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 19) {
			transform.localPosition = new Vector3 (0f,-0f,0);
			transform.localScale = new Vector3 (1.2f,1.2f,0);
		} else if (currStage == 20) {
			transform.localPosition = new Vector3 (3.36f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (currStage == 21) {
			transform.localPosition = new Vector3 (1.71f,-0f,0);
			transform.localScale = new Vector3 (2.2f,2.2f,0);
		} else if (currStage == 22) {
			transform.localPosition = new Vector3 (0.13f,-0f,0);
			transform.localScale = new Vector3 (2f,2f,0);
		} else if (currStage == 23) {
			transform.localPosition = new Vector3 (-3.12f,-0f,0);
			transform.localScale = new Vector3 (2.3f,2.3f,0);
		} else if (currStage == 24) {
			transform.localPosition = new Vector3 (0.08f,-0f,0);
			transform.localScale = new Vector3 (1.5f,1.5f,0);
		} else if (currStage == 25) {
			// Stages 25 to 28 and stage 30 all use this same placement.
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (currStage == 26) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (currStage == 27) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (currStage == 28) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		} else if (currStage == 29) {
			transform.localPosition = new Vector3 (-4.22f,-0f,0);
			transform.localScale = new Vector3 (3f,3f,0);
		} else if (currStage == 30) {
			transform.localPosition = new Vector3 (-0.13f,-0f,0);
			transform.localScale = new Vector3 (1.3f,1.3f,0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked each frame. The scene change goes through LoadingScreen, like the buttons.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LoadingScreen.loadLevel("StageSelect");
		}
	}
}
