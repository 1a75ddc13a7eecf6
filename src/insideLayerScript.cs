using UnityEngine;

/// <summary>
/// Attaches no behaviour; its Start and Update are empty.
/// </summary>
public class insideLayerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
