using UnityEngine;

public class KeyboardInfo : MonoBehaviour {

	public bool isVertical,isHorizontal;
	public string answer;
	// Use this for initialization
	void Start () {
		// Puts this renderer on the text sorting layer.
		renderer.sortingLayerName = "text";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
