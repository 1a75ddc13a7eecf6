/*
 * Builds one sample crossword stage from stub engine objects, replays the taps named on the
 * command line and prints the clue and every box after each tap, then the saved results.
 * BuildStage creates the effect prefab, the answer-check symbol, the manager holding the clues,
 * the UI objects, one object per box and one per key A to Z. Main must load the level before
 * building, because a load made outside a frame empties the scene at once and would destroy
 * anything built first.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the engine's part for one crossword stage: builds its objects as the scene would hold them,
/// then taps each object named on the command line (a box, a key's letter, or Finish).
/// </summary>
public class Program {

	/// <summary>
	/// Box names as the stage scripts read them; the fifth object name in the scene per box comes
	/// straight from this array.
	/// </summary>
	public static readonly string[] ExampleBoxes = { "H0101C", "H0102A/V0101A", "H0103T", "V0102R", "V0103T" };

	public static Soal BuildExampleStage(){
		return BuildStage(1, new string[] { "Animal that purrs" }, new string[] { "Painting or music" }, ExampleBoxes);
	}

	public static Soal BuildStage(int stage, string[] soalH, string[] soalV, params string[] boxes){
		// The effect object is handed to Resources.Put, which takes it out of the scene list so it
		// only serves as a template to clone.
		GameObject efek = new GameObject("efek", typeof(GUITexture), typeof(efekBehavior));
		efek.GetComponent<efekBehavior>().delay = 0.3f;
		Resources.Put("image/efek", efek);

		GameObject right = new GameObject("Right", typeof(GUITexture), typeof(AudioSource), typeof(Animator), typeof(rightSymbolBehavior));
		// Starts hidden; the typing test expects it enabled once a clue is completed.
		right.GetComponent<GUITexture>().enabled = false;
		Soal soal = new GameObject("GameManager", typeof(Soal)).GetComponent<Soal>();
		soal.gameStage = stage;
		soal.soalH = soalH;
		soal.soalV = soalV;
		soal.rightSymbol = right.GetComponent<rightSymbolBehavior>();

		new GameObject("Soal", typeof(GUIText));
		// z of -10 is kept when the camera follows a box, as the typing test expects (1, -1, -10).
		new GameObject("Main Camera", typeof(Camera), typeof(CameraFollow)).transform.position = new Vector3(0, 0, -10);
		new GameObject("Camera UI", typeof(Camera), typeof(ResolutionManager));
		new GameObject("Finish", typeof(GUITexture), typeof(AudioSource), typeof(FinishButton));

		for(int i=0;i<boxes.Length;i++){
			GameObject box = new GameObject(boxes[i], typeof(SpriteRenderer), typeof(InfoSoal));
			box.tag = "Box";
			// Boxes step diagonally: the box at index 2 sits at (2, -2, 0).
			box.transform.position = new Vector3(i, -i, 0);
			InfoSoal info = box.GetComponent<InfoSoal>();
			info.head = Resources.Load<Sprite>("image/box/head");
			info.body = Resources.Load<Sprite>("image/box/body");
			info.right = Resources.Load<Sprite>("image/box/right");
			// The letter text is the box's first child, which Show reads with GetChild(0).
			new GameObject("txt", typeof(TextMesh)).transform.parent = box.transform;
		}
		// Each key object is named by its letter, so GameObject.Find("C") reaches the C key.
		for(char c='A';c<='Z';c++){
			new GameObject(c.ToString(), typeof(GUITexture), typeof(AudioSource), typeof(Keyboard));
		}
		return soal;
	}

	static void Main(string[] args){
		Application.LoadLevel("Stage1");
		BuildExampleStage();
		// Awake and Start run in the first frame; the rest lets scripts settle before any tap.
		Engine.Frame(5);
		foreach(string tap in args){
			// Find reads '/' as a parent path, so a box name containing '/' is not found this way
			// and takes the else branch.
			GameObject target = GameObject.Find(tap);
			Console.WriteLine("> tap " + tap);
			if(target){
				Engine.Click(target);
			}else{
				Console.WriteLine("  no object named " + tap + " in scene " + Application.loadedLevelName);
			}
			// 50 frames of 0.02 s give delayed calls one second to run.
			Engine.Frame(50);
			Show();
		}
		Console.WriteLine("scene: " + Application.loadedLevelName);
		// Keys never set print 0, as GetInt returns 0 for a missing key.
		foreach(string key in new string[] { "1isLevelFinishedFlag", "1CT", "FinishTouch", "lastFinishTime" }){
			Console.WriteLine("  " + key + " = " + PlayerPrefs.GetInt(key));
		}
	}

	static void Show(){
		GameObject clue = GameObject.Find("Soal");
		if(clue){
			Console.WriteLine("  clue: " + clue.GetComponent<GUIText>().text);
		}
		foreach(GameObject box in GameObject.FindGameObjectsWithTag("Box")){
			string letter = box.transform.GetChild(0).GetComponent<TextMesh>().text;
			// An empty letter prints as a blank inside the brackets.
			Console.WriteLine("  " + box.name.PadRight(14) + "[" + (letter == "" ? " " : letter) + "]" + (box.GetComponent<InfoSoal>().isLocked ? " locked" : ""));
		}
	}
}
