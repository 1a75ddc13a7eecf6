/*
 * Fits this GUITexture to a full-width band height/1280 of the screen tall, its top edge lowered
 * by (1 - ha) of the screen height when ha is below 1.
 */
using UnityEngine;

public class BorderSort : MonoBehaviour {
	public float height;
	public float scaleheight;
	// Use this for initialization
	void Start () {
		GUI.depth = 0;
		scaleheight = GameObject.Find ("Camera UI").GetComponent<ResolutionManager>().ha;
		if (scaleheight < 1) {
			scaleheight=1-scaleheight;
		}else{
			scaleheight=0;
		}
		scaleheight *= Screen.height;
		GetComponent<GUITexture>().pixelInset=new Rect(0,Screen.height-scaleheight-Screen.height*(height/1280),Screen.width,Screen.height*(height/1280));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
