using UnityEngine;

public class galleryInfoBehavior : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Puts this renderer on the info sorting layer.
		renderer.sortingLayerName="info";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
