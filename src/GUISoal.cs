using UnityEngine;

public class GUISoal : MonoBehaviour {
	public Texture borderbox;
	public float heightP;
	public static int guiDepth = -10;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		GUI.depth = guiDepth;
		// heightP is a percentage of screen height, so 10 gives a band one tenth tall.
		float bandHeight =Screen.height * (heightP / 100);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, bandHeight ), borderbox);
	}
}
