/*
 * Each key is a GUITexture named by its letter. A press dims it and spawns an effect near the
 * pointer. A release writes the letter into Soal's current cell if that cell exists and isn't
 * locked. Focus then moves to the next position of the same clue.
 */
using UnityEngine;


public class Keyboard : MonoBehaviour {

	public GameObject efek;
	public Vector3 target;
	// Use this for initialization
	void Start () {
		efek = Resources.Load<GameObject>("image/efek");
		efek.GetComponent<GUITexture>().texture = Resources.Load<Texture2D>("image/KeyPad2/efek");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		GetComponent<GUITexture>().color=new Color32(172,167,167,128);
		float a = GameObject.Find("Camera UI").GetComponent<ResolutionManager>().ha;
		if (a < 1) {
			a=(1-a)/2;
			a*=1280;
		}else{
			a=0;
		}
		efek.GetComponent<GUITexture>().pixelInset=new Rect(Input.mousePosition.x,Input.mousePosition.y - 20,0.07375f*Screen.width,0.0484375f*Screen.height);

		Instantiate(efek);
	}
	void OnMouseUp(){
		audio.Play();
		GetComponent<GUITexture>().color=new Color32(128,128,128,128);
		GameObject gameManager= GameObject.Find("GameManager");
		Soal soal = gameManager.GetComponent<Soal>();
		// Array.Find gives null when no Box-tagged object has the currPos name, as after currPos
		// was cleared, so only the sound plays.
		GameObject currentBox = System.Array.Find(GameObject.FindGameObjectsWithTag("Box"), box => box.name == soal.currPos);
		if(currentBox && !currentBox.GetComponent<InfoSoal>().isLocked){
			inputan();
		}
	}

	void inputan(){
		GameObject gameManager= GameObject.Find("GameManager");
		Soal soal = gameManager.GetComponent<Soal>();
		soal.undoFocusColor();
		soal.isDoubleClick=false;
		soal.isType=true;
		GameObject currentBox = System.Array.Find(GameObject.FindGameObjectsWithTag("Box"), box => box.name == soal.currPos);
		GameObject camera = GameObject.Find("Main Camera");
		camera.GetComponent<CameraFollow>().player = currentBox.GetComponent<Transform>();
		// The letter written is this key's own object name.
		currentBox.GetComponent<InfoSoal>().updateIsi(name);

		string arah,no_soal;
		no_soal = soal.no_soal;
		string urutan =soal.urutan; 
		if(soal.isHorizontal){
			arah="H";
		}else{
			arah="V";
		}

		// urutan "03" becomes 4 and then "04", so with clue 12 across the search looks for names
		// containing H1204.
		int next = int.Parse(urutan);
		next++;
		urutan=next.ToString();
		if(next<10){
			urutan="0"+urutan;
		}
		// FindObjectsOfTypeAll also returns inactive objects, and Contains finds the code anywhere
		// in a name, so either half of a shared cell matches. If several match, the last one
		// becomes currPos.
		GameObject[] objects = Resources.FindObjectsOfTypeAll<GameObject>();
		var hasNext =false;
		for(int i=0;i<objects.Length;i++)
		{
			if(objects[i].name.Contains(arah+no_soal+urutan)){
				hasNext=true;
				soal.currPos=objects[i].name;
				soal.urutan=urutan;
				soal.ChangeFocusColor();
			}
		}
		soal.cekHorizontal();
		soal.cekVertical();
		// At the end of a clue, focus stays on the filled cell unless it is now locked, in which
		// case currPos is cleared.
		if(!hasNext){
			soal.ChangeFocusColor();
			if(currentBox.GetComponent<InfoSoal>().isLocked){
				soal.currPos=string.Empty;
			}
			soal.isType=false;
		}

	}
}
