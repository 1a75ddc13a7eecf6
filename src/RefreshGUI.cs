/*
 * Shows a centred "Reset?" window once Open sets the show flag. Yes empties the content of every
 * object tagged Box through its InfoSoal component, and both buttons hide the window again.
 */
using UnityEngine;

public class RefreshGUI : MonoBehaviour {
	
	bool show;
	Rect windowRect;
	
	/// <summary>
	/// Centred from the screen size when the component starts; a 1024-wide screen gives x = 262.
	/// </summary>
	void Start () {
		windowRect = new Rect (
			(Screen.width - 500) / 2,
			(Screen.height - 300) / 2,
			500, 300
		);
	}
	
	void OnGUI () {
		GUI.skin.window.fontSize=50;
	
			if (show) {
				windowRect = GUI.Window (0, windowRect, DialogWindow, "Reset?");
			}
	}
	
	void DialogWindow (int windowID) {
		GUI.skin.button.fontSize=50;
		if (GUI.Button (new Rect (
			5,
			85, 
			windowRect.width - 40,
			70
		), "Yes")) {
			show=false;

				// The tag is looked up on each click, so every Box present at that moment is
				// cleared; each one is expected to carry InfoSoal.
				GameObject[] isi=GameObject.FindGameObjectsWithTag("Box");
				foreach(GameObject box in isi){
				InfoSoal info=box.GetComponent<InfoSoal>(); 
				info.updateIsi(string.Empty);
				}

		}
		if (GUI.Button (new Rect (
			5,
			165,
			windowRect.width - 20,
			70
		), "Cancel")) {
			show=false;
		}
	}

	public void Open(){
		show=true;
	}
}
