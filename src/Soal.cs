/*
 * Checks a crossword stage's answers by scanning every object tagged "Box" and matching each
 * clue's code against box names. A clue counts as solved when its boxes show the right letters,
 * and those boxes are then locked. The solved counts are saved to PlayerPrefs as a score. Full
 * completion is recorded after a check that raises no error, followed by a load of ScoreBoard.
 */
using UnityEngine;

/// <summary>
/// The stage's GameManager: the clues, the clue and box being typed, the solved clues and the check
/// of the answers.
/// </summary>
public class Soal : MonoBehaviour {

	public int gameStage;
	public string[] soalH, soalV;
	public rightSymbolBehavior rightSymbol;

	public bool isDoubleClick, isType, isHorizontal;
	public string no_soal, urutan, currPos;

	private int betulH, betulV;
	private bool adaSalah;
	private float waktu;

	// Update is called once per frame
	void Update () {
		waktu += Time.deltaTime;
	}

	public void cekHorizontal(){
		betulH = cekSoal("H", soalH);
		simpanSkor();
	}

	public void cekVertical(){
		betulV = cekSoal("V", soalV);
		simpanSkor();
	}

	// A clue is solved when each of its boxes shows the answer letter at char 5 of its name.
	int cekSoal(string arah, string[] soal){
		int jumlah = 0;
		GameObject[] isi = GameObject.FindGameObjectsWithTag("Box");
		for(int k=1;k<=soal.Length;k++){
			// Clue codes are zero-padded, so k=3 on the horizontal side gives "H03".
			string kode = arah + k.ToString("00");
			bool benar = true, baru = false;
			foreach(GameObject box in isi){
				if(box.name.Contains(kode)){
					if(box.transform.GetChild(0).GetComponent<TextMesh>().text != box.name.Substring(5,1)){
						benar = false;
					}
					if(!box.GetComponent<InfoSoal>().isLocked){
						// Set when a box is still unlocked, so rightSymbol shows only for a clue
						// solved by this check, not one solved earlier.
						baru = true;
					}
				}
			}
			if(benar){
				jumlah++;
				foreach(GameObject box in isi){
					if(box.name.Contains(kode)){
						box.GetComponent<InfoSoal>().isLocked = true;
					}
				}
				if(baru && isType){
					rightSymbol.show();
				}
			}
		}
		return jumlah;
	}

	// 10 is every clue solved, shown as 100% on stage select.
	void simpanSkor(){
		// The result uses integer division, so 5 of 10 clues gives 50/10 = 5, and 7 of 9 gives
		// 70/9 = 7.
		PlayerPrefs.SetInt(gameStage+"CT", (betulH+betulV)*10/(soalH.Length+soalV.Length));
	}

	public void ChangeFocusColor(){
		string kode = (isHorizontal ? "H" : "V") + no_soal;
		foreach(GameObject box in GameObject.FindGameObjectsWithTag("Box")){
			// The box being typed gets the darker tint, and the clue's other boxes get the lighter
			// one.
			if(box.name.Contains(kode+urutan)){
				box.GetComponent<SpriteRenderer>().color = new Color32(255,200,80,255);
			}else if(box.name.Contains(kode)){
				box.GetComponent<SpriteRenderer>().color = new Color32(255,240,180,255);
			}
		}
	}

	public void undoFocusColor(){
		foreach(GameObject box in GameObject.FindGameObjectsWithTag("Box")){
			box.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		}
	}

	public void cekJawaban(){
		PlayerPrefs.SetInt("FinishTouch", PlayerPrefs.GetInt("FinishTouch")+1);
		// Reset before the loop, so any salah() call during the box checks stops the finish.
		adaSalah = false;
		foreach(GameObject box in GameObject.FindGameObjectsWithTag("Box")){
			box.GetComponent<InfoSoal>().cekJawaban();
		}
		if(!adaSalah){
			PlayerPrefs.SetInt(gameStage+"isLevelFinishedFlag",1);
			if(PlayerPrefs.GetInt(gameStage+"isLevelFinished")!=1){
				// newGallery is set only on the first finish of this stage.
				PlayerPrefs.SetInt(gameStage+"isLevelFinished",1);
				PlayerPrefs.SetInt("newGallery",1);
			}
			PlayerPrefs.SetInt(gameStage+"FTIME", PlayerPrefs.GetInt(gameStage+"FTIME")+1);
			PlayerPrefs.SetInt("lastFinishTime", (int)waktu);
			PlayerPrefs.SetInt("CurrentStage", gameStage);
			LoadingScreen.loadLevel("ScoreBoard");
		}
	}

	public void betul(){
	}

	public void salah(){
		adaSalah = true;
	}
}
