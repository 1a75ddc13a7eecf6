using UnityEngine;

public class StageSelectionSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts this sound 0.5s after the scene opens.
		Invoke("startSound",0.5f);
	}

	public void startSound(){
		audio.Play();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
