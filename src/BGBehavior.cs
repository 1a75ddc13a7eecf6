using UnityEngine;

public class BGBehavior : MonoBehaviour {
	public float y1;
	public float tinggi;
	// Use this for initialization
	void Start () {
		// y1 and tinggi use a 1280-high design space, so 640 maps to half the screen.
		GetComponent<GUITexture>().pixelInset=new Rect(0,y1/1280*Screen.height,Screen.width,Screen.height*(tinggi/1280));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
