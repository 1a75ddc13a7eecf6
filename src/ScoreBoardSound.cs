/*
 * Runs the score board's sounds and text. It schedules a timed chain of audio cues that ends by
 * starting the score slide animation. It shows a note once after a new gallery is unlocked, and
 * writes the stage's FTIME value and the last finish time as hh:mm:ss.
 */
using UnityEngine;

public class ScoreBoardSound : MonoBehaviour {
	public AudioClip effect2;
	public AudioClip[] clearEf;
	int hour, minute, sec;
	// Use this for initialization
	void Start () {
		// sound1 starts the attached source at 0.2 s. sound2, at 2.3 s, stops it, plays effect2
		// and schedules sound3 0.7 s later.
		Invoke ("sound1", 0.2f);
		Invoke ("sound2", 2.3f);

		if (PlayerPrefs.GetInt ("newGallery") == 1) {
			// Clearing the flag here means the note appears only on the first score board after
			// the flag was set.
			PlayerPrefs.SetInt("newGallery",0);
			GameObject.Find ("note").GetComponent<TextMesh>().text = "New gallery have been unlocked!";
		} else {
			GameObject.Find ("note").GetComponent<TextMesh>().text = "";
		}

		int currStage = PlayerPrefs.GetInt("CurrentStage");
		int clearT = PlayerPrefs.GetInt(currStage + "FTIME");

		// The hour, minute and sec fields start at 0 for each new component. Worked example: 3725
		// s becomes hour 1, minute 2, sec 5, shown as "01:02:05".
		int secDuration = PlayerPrefs.GetInt("lastFinishTime");

		while (secDuration >= 3600) {
			secDuration -= 3600;
			hour++;
		}

		while (secDuration >= 60) {
			secDuration -= 60;
			minute++;
		}
		sec = secDuration;
		string time = "";
		if(hour < 10)
			time += "0"+hour+":";
		else
			time += hour+":";
		if(minute < 10)
			time += "0"+minute+":";
		else
			time += minute+":";
		if(sec < 10)
			time += "0"+sec;
		else
			time += sec;

		GameObject.Find("finish_count").GetComponent<TextMesh>().text = "Cleared Time = " + clearT;
		GameObject.Find("time").GetComponent<TextMesh>().text = "Time = " +time;

	}

	void sound1(){
		audio.Play ();
	}

	void sound2(){
		audio.Stop ();
		audio.PlayOneShot (effect2);

		Invoke ("sound3", 0.7f);
	}

	void sound3(){
		// With int bounds, Random.Range excludes the maximum, so any clearEf index can be picked.
		// The array needs at least one clip.
		audio.PlayOneShot (clearEf[Random.Range(0,clearEf.Length)],0.5f);
		
		GameObject.Find ("Score").GetComponent<Animator> ().Play ("score_slide");
	}



	
	// Update is called once per frame
	void Update () {
	
	}




}
