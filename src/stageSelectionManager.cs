using UnityEngine;

public class stageSelectionManager : MonoBehaviour {

	public int totalPage;
	public int curPage;

	// Use this for initialization
	void Start () {
		// Pages count from zero, so the first page is 0.
		curPage = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
