/*
 * One crossword cell whose name carries its code: H or V for direction, then a two-digit clue
 * number, a two-digit position and the answer letter at index 5. A longer name holds two codes
 * with one character between them, and a double tap swaps them. A tap points Soal at this cell's
 * clue. The keyboard writes letters in through updateIsi, and FixedUpdate picks the locked,
 * first-position or other sprite.
 */
using UnityEngine;

public class InfoSoal : MonoBehaviour {

	private bool isHorizontal;
	private int noSoalVertical;
	private int noSoalHorizontal;
	public bool isLocked;
	private string jawaban;
	private string saveKey;
	public Sprite right,body,head;

	public Transform txt;
	private TextMesh textMesh;

	// Use this for initialization
	void Start () {
		GameObject gameManager = GameObject.Find("GameManager");
		Soal soal = gameManager.GetComponent<Soal>();

		// Built once from the name as it is at Start, so a shared cell whose name is later swapped
		// keeps the same saved letter.
		saveKey = soal.gameStage+"new"+name;
		txt=gameObject.transform.GetChild(0);
		textMesh=txt.GetComponent<TextMesh>();
		textMesh.text = PlayerPrefs.GetString(saveKey);
		// With H0302K the cell reads clue 3 across, and updateSoal then uses soalH[2].
		if (string.Compare(name.Substring(0,1),"H")==0) {
			isHorizontal=true;
			noSoalHorizontal = int.Parse(name.Substring(1,2));
		}else{
			isHorizontal=false;
			noSoalVertical = int.Parse(name.Substring(1,2));
		}
		soal.cekHorizontal ();
		soal.cekVertical ();

	}
	void FixedUpdate() {
		if(isLocked){
			GetComponent<SpriteRenderer>().sprite =right;
			if(string.Compare(name.Substring(3,2),"01")==0){

			}
		}else if(string.Compare(name.Substring(3,2),"01")==0){
			GetComponent<SpriteRenderer>().sprite = head;
		}
		else{
			GetComponent<SpriteRenderer>().sprite = body;
		}
	}
	void OnMouseDown() {
		if(!isLocked){
			GameObject gameManager = GameObject.Find("GameManager");
			Soal soal= gameManager.GetComponent<Soal>();
			// The first tap only arms isDoubleClick. A second one before the keyboard clears it
			// flips a shared cell to its other clue.
			if(!soal.isDoubleClick){
				soal.isDoubleClick=true;
			}
			else
			{
				if(name.Length>6)
				{
				string first = name.Substring(0,6);
				string second = name.Substring(7,6);
				name= second+"/"+first;
				if (string.Compare(name.Substring(0,1),"H")==0) {
					isHorizontal=true;
					noSoalHorizontal = int.Parse(name.Substring(1,2));
				}else{
					isHorizontal=false;
					noSoalVertical = int.Parse(name.Substring(1,2));
				}
				}
			}

			// Zero means no IMGUI control took this press.
			if(GUIUtility.hotControl==0){
				if(isHorizontal){
					updateSoal(noSoalHorizontal-1);
				}else{
					updateSoal(noSoalVertical-1);
				}
			}
		}
	}

	void updateSoal(int no){
		GameObject gameManager = GameObject.Find("GameManager");
		Soal soal= gameManager.GetComponent<Soal>();
		
		soal.undoFocusColor();


		soal.isType=false;
		string clue;
		if(isHorizontal){
			clue=soal.soalH[no];
			soal.isHorizontal=true;
		}else{
			clue=soal.soalV[no];
			soal.isHorizontal=false;
		}

		// currPos gets the possibly swapped name, which the keyboard matches exactly to find the
		// active cell.
		soal.no_soal=name.Substring(1,2);
		soal.urutan=name.Substring(3,2);
		soal.ChangeFocusColor();

		gameManager.GetComponent<Soal>().currPos=name;
		GUIText activeQuestion=GameObject.Find("Soal").GetComponent<GUIText>();
		activeQuestion.text = clue;

	}

	public void updateIsi(string letter){
		textMesh.text=letter;
		PlayerPrefs.SetString(saveKey, letter);
	}

	public void cekJawaban(){
		// Index 5 of the name holds the expected letter. Each call reports one cell to Soal.betul
		// or Soal.salah.
		if (string.Compare (name.Substring (5, 1), textMesh.text) == 0) 
		{
			GameObject gameManager= GameObject.Find("GameManager");
			Soal soal = gameManager.GetComponent<Soal>();
			soal.betul();
		} 
		else 
		{
			GameObject gameManager= GameObject.Find("GameManager");
			Soal soal = gameManager.GetComponent<Soal>();
			soal.salah();
		}
	}
}
