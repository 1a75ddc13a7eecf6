using UnityEngine;

public class RestartButton : MonoBehaviour {

	public GameObject form;

	// Use this for initialization
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// Lightened while pressed; OnMouseUp restores the normal grey.
		GetComponent<GUITexture>().color=new Color32(172,167,167,128);
	}
	
	void OnMouseUp(){	
		GetComponent<GUITexture>().color=new Color32(128,128,128,128);
		
		
		// Stopping first makes a quick second click restart the sound from the beginning.
		if (audio.isPlaying)
		{
			audio.Stop();    
		}
		audio.Play();
		
		inputan();
	}
	
	void inputan(){
		form.SetActive(true);
	}
}
