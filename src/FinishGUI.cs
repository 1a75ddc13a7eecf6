using UnityEngine;

public class FinishGUI : MonoBehaviour {

	private bool show = false;
	Rect windowRect;

	/// <summary>
	/// Centres a 500 by 300 window using the screen size at start. Later resolution changes
	/// don't move it.
	/// </summary>
	void Start()
	{
		windowRect = new Rect((Screen.width - 500) / 2, (Screen.height - 300) / 2, 500, 300);
	}

	void OnGUI()
	{
		
		GUI.skin.window.fontSize=50;
		
		if (show) 
		{
			windowRect = GUI.Window(0, windowRect, DialogWindow, "Check?");
		}
	}
	
	void DialogWindow (int windowID) 
	{
		GUI.skin.button.fontSize=50;
		if (GUI.Button(new Rect(5, 85, windowRect.width - 40, 70), "Yes")) 
		{
			show = false;
			GameObject gameManager = GameObject.Find("GameManager");
			Soal soal= gameManager.GetComponent<Soal>();
			soal.cekJawaban();
		}
		if (GUI.Button(new Rect(5, 165, windowRect.width - 20, 70), "Cancel")) 
		{
			show = false;
		}
	}
	
	public void Open()
	{
		show = true;
	}
}
