using UnityEngine;

public class facebookRedirect : MonoBehaviour {

	// Use this for initialization

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the page on release, not press, outside the game.
	/// </summary>
	void OnMouseUp(){
		Application.OpenURL ("https://www.facebook.com/pages/example-page/000000000000000");
	}
}
