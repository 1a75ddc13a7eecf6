/*
 * Shows the result for the finished stage from the saved FinishTouch count. Lower counts enable
 * the renderers of more of the objects named "2" to "5" and pick a higher-numbered grade sprite,
 * M5 down to M2.
 */
using UnityEngine;

public class ScoreBoardCountA : MonoBehaviour {
	public int currStage;
	public int score;
	public GameObject grade;
	public Sprite M1;
	public Sprite M2;
	public Sprite M3;
	public Sprite M4;
	public Sprite M5;

	// Use this for initialization
	void Start () {
		currStage = PlayerPrefs.GetInt("CurrentStage");
		score = PlayerPrefs.GetInt("FinishTouch");

		// The bands are as follows. A count of 1 or less, including 0 and negatives, enables "2"
		// to "5" and M5. A count of 2 to 3 enables "2" to "4" and M4. A count of 4 to 7 enables
		// "2" and "3" and M3. A count of 8 to 10 enables "2" and M2. Above 10, nothing is enabled
		// and the grade sprite stays as set in the scene.
		if (score <= 1) {
			// GameObject.Find returns null for a missing or inactive object, and the chained
			// GetComponent call then throws.
			GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
			grade.GetComponent<SpriteRenderer>().sprite = M5;
		} else if (score > 1 && score <= 3) {
			GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;
			grade.GetComponent<SpriteRenderer>().sprite = M4;
		} else if (score > 3 && score <= 7) {
			GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
			grade.GetComponent<SpriteRenderer>().sprite = M3;
		}  else if (score > 7 && score <= 10) {
			GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
			grade.GetComponent<SpriteRenderer>().sprite = M2;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
