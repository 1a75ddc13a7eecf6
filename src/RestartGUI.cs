using UnityEngine;

public class RestartGUI : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Shows the object named "RestartBox".
	/// </summary>
	public void open(){
		System.Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), box => box.name == "RestartBox").SetActive (true);
	}
}
