/*
 * Acts as a base for scene tests and provides helpers that seed PlayerPrefs, find objects by name
 * or tag and build the objects a scene needs. The constructor calls Engine.Reset before each test
 * body runs. Parallel test runs are disabled at assembly level, because the tests share the static
 * engine, input and preference state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh and builds the objects of its scene as the scene file would.
/// </summary>
public abstract class SceneTest {

	protected SceneTest(){
		Engine.Reset();
	}

	/// <summary>
	/// Stores letter i under "1new" plus the i-th example box name, so letters must not be longer
	/// than Program.ExampleBoxes.
	/// </summary>
	protected static void Fill(string letters){
		for(int i=0;i<letters.Length;i++){
			PlayerPrefs.SetString("1new"+Program.ExampleBoxes[i], letters[i].ToString());
		}
	}

	protected static GameObject Box(string name){
		// Returns null when no object tagged "Box" has that name, so Letter and Locked then fail.
		return System.Array.Find(GameObject.FindGameObjectsWithTag("Box"), box => box.name == name);
	}

	protected static string Letter(string box){
		// The shown letter is the text of the box's first child TextMesh.
		return Box(box).transform.GetChild(0).GetComponent<TextMesh>().text;
	}

	protected static bool Locked(string box){
		return Box(box).GetComponent<InfoSoal>().isLocked;
	}

	protected static string Text(string name){
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	protected static void Press(KeyCode key){
		// The key counts as pressed only during the single frame run here.
		Input.keysDown.Add(key);
		Engine.Frame();
	}

	protected static void FramesUntilLoad(){
		string scene = Application.loadedLevelName;
		// Stops after 100 frames even if no new scene has loaded, so callers must assert on the
		// scene afterwards.
		for(int i=0;i<100 && Application.loadedLevelName == scene;i++){
			Engine.Frame();
		}
	}

	protected static AudioSource Music(){
		GameObject bgm = new GameObject("bgm", typeof(AudioSource), typeof(menuBGM));
		bgm.tag = "bgm";
		return bgm.GetComponent<AudioSource>();
	}

	protected static ScoreBoardSound Board(){
		foreach(string name in new string[] { "note", "finish_count", "time" }){
			new GameObject(name, typeof(TextMesh));
		}
		new GameObject("Score", typeof(Animator));
		ScoreBoardSound sound = new GameObject("board", typeof(AudioSource), typeof(ScoreBoardSound)).GetComponent<ScoreBoardSound>();
		sound.effect2 = new AudioClip();
		sound.clearEf = new AudioClip[] { new AudioClip() };
		return sound;
	}

	protected static ScoreBoardCountA Grades(){
		foreach(string star in new string[] { "2", "3", "4", "5" }){
			// Stars start disabled, so any star found enabled was switched on by the grade
			// component.
			new GameObject(star, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		}
		ScoreBoardCountA count = new GameObject("count", typeof(ScoreBoardCountA)).GetComponent<ScoreBoardCountA>();
		count.grade = new GameObject("grade", typeof(SpriteRenderer));
		count.M2 = new Sprite { name = "M2" };
		count.M3 = new Sprite { name = "M3" };
		count.M4 = new Sprite { name = "M4" };
		count.M5 = new Sprite { name = "M5" };
		return count;
	}
}
