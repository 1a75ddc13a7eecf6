using UnityEngine;

public class gallerysingleButtton : MonoBehaviour {

	private int thisID;

	private int controlID;

	public int total;
	// Use this for initialization
	void Start () {
		thisID = PlayerPrefs.GetInt ("GalleryID");
		controlID = thisID;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Moves forward to the next finished stage. Past total it wraps to ID 1, which is checked
	/// like any other ID.
	/// </summary>
	void loadNext(){
		controlID++;
		if (controlID > total)
		{
			controlID = 0;
			loadNext();
		}
		else if (PlayerPrefs.GetInt (controlID + "isLevelFinished") == 1) {
			PlayerPrefs.SetInt ("GalleryID", controlID);
			Application.LoadLevel ("GallerySingle");
		} else {
			loadNext ();
		}
	}
	/// <summary>
	/// Moves back to the previous finished stage. Below 1 it wraps to total, and total is checked
	/// like any other ID.
	/// </summary>
	void loadPrev(){
		controlID--;
		if (controlID < 1) {
			controlID = total;
			if (PlayerPrefs.GetInt (controlID + "isLevelFinished") == 1) {
				PlayerPrefs.SetInt ("GalleryID", total);
				Application.LoadLevel ("GallerySingle");
			} else {
				loadPrev ();
			}
		}
		else if (PlayerPrefs.GetInt (controlID + "isLevelFinished") == 1) {
			PlayerPrefs.SetInt ("GalleryID", controlID);
			Application.LoadLevel ("GallerySingle");
		} else {
			loadPrev ();
		}
	}
	void OnMouseDown(){
		if (name == "next") {
			loadNext ();
		} else {
			loadPrev ();
		}
	}
}
