using UnityEngine;

public class persenBehavior : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Score is read from the key made of this object's name plus "CT"; a score of 10 shows
		// 100%, 7 shows 70%.
		float score = PlayerPrefs.GetInt(this.name+"CT");
		float point = score / 10.0f *100.0f;
		// Zero or missing score shows blank text.
		if(point != 0){
			this.GetComponent<TextMesh>().text = point+"%";
		}
		else{
			this.GetComponent<TextMesh>().text = string.Empty;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
