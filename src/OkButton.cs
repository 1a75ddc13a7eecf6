using UnityEngine;

public class OkButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Checks answers on press, without the finished-stage test FinishButton makes.
	/// </summary>
	void OnMouseDown(){
		checkAnswer();
	}

	void checkAnswer(){
		GameObject gameManager = GameObject.Find("GameManager");
		Soal soal= gameManager.GetComponent<Soal>();
		soal.cekJawaban();
	}
}
