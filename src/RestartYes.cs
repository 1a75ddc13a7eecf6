using UnityEngine;

public class RestartYes : MonoBehaviour {

	public Texture2D hover;
	public Texture2D unHover;
	/*
	 * Resetting the data
	 * Re-enabling the editing system
	 * Turn off the window and effect
	 */
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Swaps to the hover texture on press; the release handler does the reset.
	/// </summary>
	void OnMouseDown(){
		GetComponent<GUITexture>().texture = hover;
	}
	
	void OnMouseUp(){
		audio.Play();
		GetComponent<GUITexture>().texture = unHover;
		// RestartBox must be active when released, because GameObject.Find skips inactive objects
		// and would return null.
		GameObject.Find ("RestartBox").SetActive (false);
		GameObject[] txtBoxes = GameObject.FindGameObjectsWithTag ("Box");
		for (int i = 0; i < txtBoxes.Length; i++) {
			txtBoxes [i].GetComponent<InfoSoal>().updateIsi("");
			txtBoxes [i].GetComponent<InfoSoal>().isLocked = false;
			// The same two keys are rewritten on every pass, so if no Box exists, progress is not
			// reset.
			PlayerPrefs.SetInt(GameObject.Find("GameManager").GetComponent<Soal>().gameStage + "CT",0);
			PlayerPrefs.SetInt(GameObject.Find("GameManager").GetComponent<Soal>().gameStage + "isLevelFinishedFlag",0);
		}
	}
}
