/*
 * Dims its GUITexture on press and restores it on release, then restarts its sound and has the
 * GameManager's Soal check answers, unless that stage is stored as finished.
 */
using UnityEngine;

public class FinishButton : MonoBehaviour {

	public GameObject form;
	public AudioClip deny;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		GetComponent<GUITexture>().color=new Color32(172,167,167,128);
	}
	void OnMouseUp(){
		GetComponent<GUITexture>().color=new Color32(128,128,128,128);
		GameObject gameManager = GameObject.Find("GameManager");
		Soal soal= gameManager.GetComponent<Soal>();
		// Key is gameStage followed by isLevelFinishedFlag; only a stored 1 blocks the check.
		if(PlayerPrefs.GetInt(soal.gameStage+"isLevelFinishedFlag")!=1){

			if(audio.isPlaying){
				audio.Stop();
			}
			audio.Play();
			inputan();
		}
	}

	void inputan(){
		GameObject gameManager = GameObject.Find("GameManager");
		Soal soal= gameManager.GetComponent<Soal>();
		soal.cekJawaban();
	}
}
