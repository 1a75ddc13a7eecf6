using UnityEngine;

public class FlareOrder : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Order 11 draws the flare above lower-ordered sprites in its layer.
		particleSystem.renderer.sortingOrder = 11;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
