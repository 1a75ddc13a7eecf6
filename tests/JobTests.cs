/*
 * Builds each scene's objects by hand with the names and tags the scripts look up, then drives
 * them with Engine.Frame, clicks, key presses and GUI.pressed and checks saved values, loaded
 * scene names and component state. Objects join the scene as soon as they are constructed, but
 * their Awake and Start only run on the next Engine.Frame, so every test runs a frame before its
 * first click. Each frame adds 0.02 s to Time.time, so frame counts decide which delayed calls
 * have fired: 50 frames is one second.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each of the game's jobs, driven as the engine drives the scripts.
/// </summary>
public class JobTests : SceneTest {

	[Fact]
	public void TitleScreenStartsOnceAndQuitsOnEscape(){
		// The music source is found by its bgm tag, not by its name.
		AudioSource bgm = new GameObject("bgm", typeof(AudioSource)).GetComponent<AudioSource>();
		bgm.tag = "bgm";
		new GameObject("logo", typeof(Animator));
		new GameObject("touch", typeof(Animator));
		GameObject cloud = new GameObject("cloud1", typeof(SpriteRenderer), typeof(Animator), typeof(FadeInOut));
		// cloud1 starts hidden with a negative speed; the click is expected to show it and, 50
		// frames later, its alpha is expected below 1.
		cloud.GetComponent<SpriteRenderer>().enabled = false;
		cloud.GetComponent<FadeInOut>().speed = -0.01f;
		new GameObject("cloud2", typeof(SpriteRenderer), typeof(Animator));
		GameObject menu = new GameObject("menu");
		foreach(string name in new string[] { "gallery", "play", "fb" }){
			new GameObject(name, typeof(Animator)).transform.parent = menu.transform;
		}
		// The menu and its three child buttons start inactive, so their scripts do not run until
		// the click activates the menu.
		menu.SetActive(false);
		GameObject flare = new GameObject("flare", typeof(ParticleSystem), typeof(Renderer), typeof(FlareOrder));
		AudioSource menuSound = new GameObject("sound", typeof(AudioSource), typeof(MenuSound)).GetComponent<AudioSource>();
		GameObject title = new GameObject("touchArea", typeof(AudioSource), typeof(BoxCollider2D), typeof(MenuScript));
		MenuScript script = title.GetComponent<MenuScript>();
		script.menu = menu;
		script.startsound = new AudioClip();
		script.exitt = new AudioClip[] { new AudioClip(), new AudioClip() };
		// With nothing saved yet, the first frame is expected to store stage 1 as the last stage
		// and a volume of 1.
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("LastStage"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));

		Engine.Click(title);
		Assert.Same(script.startsound, title.GetComponent<AudioSource>().lastOneShot);
		Assert.True(bgm.isPlaying);
		Assert.True(menu.activeSelf);
		Assert.False(title.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal("logoStart", GameObject.Find("logo").GetComponent<Animator>().state);
		Assert.Equal("playFade", GameObject.Find("play").GetComponent<Animator>().state);
		Assert.True(cloud.GetComponent<SpriteRenderer>().enabled);
		// Stopping the music by hand and clicking again shows a second click does not restart it.
		bgm.Stop();
		Engine.Click(title);
		Assert.False(bgm.isPlaying);

		// Escape plays one of the two exit clips at once but quits only later: quitted is still
		// false right after the press and true after 50 frames.
		Press(KeyCode.Escape);
		Assert.Contains(title.GetComponent<AudioSource>().lastOneShot, script.exitt);
		Assert.False(Application.quitted);
		Engine.Frame(50);
		Assert.True(Application.quitted);
		Assert.True(menuSound.isPlaying);
		Assert.True(cloud.GetComponent<SpriteRenderer>().color.a < 1);
		Assert.Equal(11, flare.GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void SoundSwitchFlipsAndSavesVolume(){
		// A saved volume of 0 makes the first frame show the mute sprite.
		PlayerPrefs.SetFloat("Volume", 0);
		menuSoundButton button = new GameObject("volume", typeof(SpriteRenderer), typeof(menuSoundButton)).GetComponent<menuSoundButton>();
		button.mute = new Sprite();
		button.nomute = new Sprite();
		SpriteRenderer sprite = button.GetComponent<SpriteRenderer>();
		Engine.Frame();
		Assert.Same(button.mute, sprite.sprite);

		// Each click flips the sprite and sets both the saved Volume and AudioListener.volume, 0
		// to 1 here and back to 0 on the next click.
		Engine.Click(button.gameObject);
		Assert.Same(button.nomute, sprite.sprite);
		Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));
		Assert.Equal(1f, AudioListener.volume);
		Engine.Click(button.gameObject);
		Assert.Same(button.mute, sprite.sprite);
		Assert.Equal(0f, PlayerPrefs.GetFloat("Volume"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void MenuButtonsLoadAfterTheirSoundUnderTheOverlay(){
		GameObject overlay = new GameObject("Loading", typeof(LoadingScreen));
		GameObject play = new GameObject("play", typeof(AudioSource), typeof(playButton));
		AudioSource other = new GameObject("other", typeof(AudioSource)).GetComponent<AudioSource>();
		GameObject page = new GameObject("fb", typeof(facebookRedirect));
		Engine.Frame();
		// The page opens only on mouse up; a press alone leaves openedURL null.
		page.SendMessage("OnMouseDown");
		Assert.Null(Application.openedURL);
		page.SendMessage("OnMouseUp");
		Assert.StartsWith("https://", Application.openedURL);

		Engine.Click(play);
		// This other source starts after the first click; the second click, 10 frames later, must
		// leave it playing.
		other.Play();
		Engine.Frame(10);
		Engine.Click(play);
		Assert.True(other.isPlaying);
		FramesUntilLoad();
		Assert.Equal("StageSelect", Application.loadedLevelName);
		// The load came no sooner than 0.7 s, that is 35 frames, after the start of the test, with
		// the overlay shown meanwhile.
		Assert.True(Time.time >= 0.7f);
		Assert.True(overlay.GetComponent<GUITexture>().enabled);

		// A second Loading object is added after the load; the next frame is expected to destroy
		// it and hide the first overlay.
		GameObject second = new GameObject("Loading", typeof(LoadingScreen));
		GameObject gallery = new GameObject("gallery", typeof(AudioSource), typeof(galleryButton));
		Engine.Frame();
		Assert.False(overlay.GetComponent<GUITexture>().enabled);
		Assert.True(second == null);
		// Gallery loads within 30 frames (0.6 s) of the click.
		Engine.Click(gallery);
		Engine.Frame(30);
		Assert.Equal("Gallery", Application.loadedLevelName);
	}

	[Fact]
	public void MusicSurvivesLoadsAndChangesClip(){
		// Loading first empties the scene, so the music object built after it is not cleared by
		// this load.
		Application.LoadLevel("MainMenu");
		AudioSource music = Music();
		Engine.Frame();
		// The second scene builds its own music object; afterwards a single bgm object remains,
		// the first source has switched clip and is still playing.
		Application.LoadLevel("Gallery");
		Music();
		Engine.Frame();
		Assert.Single(GameObject.FindGameObjectsWithTag("bgm"));
		Assert.Equal("bgm/cutenlovely/2", music.clip.name);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void StageSelectUnlocksByScoreAndOpensStage(){
		// Saved scores of 10 and 2 are expected to show as 100% and 20%: ten times the saved
		// value.
		PlayerPrefs.SetInt("1CT", 10);
		PlayerPrefs.SetInt("2CT", 2);
		// Arrays are indexed by stage number, so slot 0 stays empty.
		GameObject[] boxes = new GameObject[5];
		TextMesh[] percents = new TextMesh[5];
		for(int n=1;n<=4;n++){
			boxes[n] = new GameObject(n.ToString(), typeof(SpriteRenderer), typeof(AudioSource), typeof(StageBoxBehavior));
			StageBoxBehavior box = boxes[n].GetComponent<StageBoxBehavior>();
			box.txt = new GameObject("txt", typeof(TextMesh));
			box.locked = new AudioClip();
			percents[n] = new GameObject(n.ToString(), typeof(TextMesh), typeof(persenBehavior)).GetComponent<TextMesh>();
		}
		AudioSource selectSound = new GameObject("sound", typeof(AudioSource), typeof(StageSelectionSound)).GetComponent<AudioSource>();
		Engine.Frame();
		Assert.Equal("100%", percents[1].text);
		Assert.Equal("20%", percents[2].text);
		Assert.Equal("", percents[3].text);
		// Stage 3 has no score but follows the scored stage 2 and is expected open, while stage 4
		// is closed and shows its number as text.
		Assert.Equal("image/StageSelect/3o", boxes[3].GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("image/StageSelect/close", boxes[4].GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("4", boxes[4].GetComponent<StageBoxBehavior>().txt.GetComponent<TextMesh>().text);

		// A locked stage plays its locked clip instead of loading.
		Engine.Click(boxes[4]);
		Assert.Same(boxes[4].GetComponent<StageBoxBehavior>().locked, boxes[4].GetComponent<AudioSource>().lastOneShot);
		Engine.Click(boxes[3]);
		// After 30 frames (0.6 s) the select sound plays but the scene has not loaded; by 40
		// frames (0.8 s) Stage3 has.
		Engine.Frame(30);
		Assert.True(selectSound.isPlaying);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame(10);
		Assert.Equal("Stage3", Application.loadedLevelName);

		// Built after the load, this back object handles Escape and returns to MainMenu.
		new GameObject("back", typeof(AudioSource), typeof(Box1));
		Press(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TappingABoxShowsItsClueAndASharedBoxSwitches(){
		// The stage is built over a scene whose level name is still empty.
		Soal soal = Program.BuildExampleStage();
		Engine.Frame();
		GameObject shared = Box("H0102A/V0101A");
		// A shared box first shows the horizontal clue and becomes currPos; boxes of that clue are
		// tinted (blue below 1) while the vertical one stays white.
		Engine.Click(shared);
		Assert.Equal("Animal that purrs", GameObject.Find("Soal").GetComponent<GUIText>().text);
		Assert.Equal("H0102A/V0101A", soal.currPos);
		Assert.True(GameObject.Find("H0101C").GetComponent<SpriteRenderer>().color.b < 1);
		Assert.Equal(1f, GameObject.Find("V0102R").GetComponent<SpriteRenderer>().color.b);

		// A second tap on the same box swaps the two halves of currPos and shows the vertical
		// clue, tinting the other line.
		Engine.Click(shared);
		Assert.Equal("Painting or music", GameObject.Find("Soal").GetComponent<GUIText>().text);
		Assert.Equal("V0101A/H0102A", soal.currPos);
		Assert.True(GameObject.Find("V0102R").GetComponent<SpriteRenderer>().color.b < 1);
		Assert.Equal(1f, GameObject.Find("H0101C").GetComponent<SpriteRenderer>().color.b);

		// A locked box ignores taps: currPos keeps its last value.
		GameObject.Find("H0103T").GetComponent<InfoSoal>().isLocked = true;
		Engine.Click(GameObject.Find("H0103T"));
		Assert.Equal("V0101A/H0102A", soal.currPos);
	}

	[Fact]
	public void TypingFillsTheClueLocksItAndComesBack(){
		Soal soal = Program.BuildExampleStage();
		// keyInfo must exist before the first frame so its sorting layer gets set.
		GameObject keyInfo = new GameObject("keyInfo", typeof(Renderer), typeof(KeyboardInfo));
		Engine.Frame();
		Engine.Click(GameObject.Find("H0101C"));
		// Typing a letter clones the effect, saves it as stage number plus "new" plus box name,
		// and moves the selection to the next box of the clue.
		Engine.Click(GameObject.Find("C"));
		Assert.True(GameObject.Find("efek(Clone)") != null);
		Assert.Equal("C", PlayerPrefs.GetString("1newH0101C"));
		Assert.Equal("H0102A/V0101A", soal.currPos);
		// 20 frames are 0.4 s, past the effect's 0.3 s delay, by which time the clone is expected
		// gone.
		Engine.Frame(20);
		Assert.True(GameObject.Find("efek(Clone)") == null);

		Engine.Click(GameObject.Find("A"));
		Assert.Equal("A", Letter("H0102A/V0101A"));
		Engine.Frame();
		// The camera follows the selected box, the second one at (1, -1), keeping its z of -10.
		Assert.Equal(new Vector3(1, -1, -10), GameObject.Find("Main Camera").transform.position);
		Engine.Click(GameObject.Find("T"));
		Engine.Frame();
		// The last letter completes the horizontal clue: its three boxes lock, the vertical-only
		// box stays open, the score becomes 5, the right symbol and right sprite show and currPos
		// is cleared.
		Assert.True(Locked("H0101C") && Locked("H0102A/V0101A") && Locked("H0103T"));
		Assert.False(Locked("V0102R"));
		Assert.Equal(5, PlayerPrefs.GetInt("1CT"));
		Assert.True(GameObject.Find("Right").GetComponent<GUITexture>().enabled);
		Assert.Same(Resources.Load<Sprite>("image/box/right"), GameObject.Find("H0103T").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("", soal.currPos);
		Assert.Equal("text", keyInfo.GetComponent<Renderer>().sortingLayerName);

		// Selecting a locked box by hand and typing X keeps its letter C.
		soal.currPos = "H0101C";
		Engine.Click(GameObject.Find("X"));
		Assert.Equal("C", Letter("H0101C"));

		// Reloading and rebuilding restores the saved letters and locks while the right symbol
		// starts hidden again.
		Application.LoadLevel("Stage1");
		Program.BuildExampleStage();
		Engine.Frame();
		Assert.Equal("A", Letter("H0102A/V0101A"));
		Assert.True(Locked("H0103T"));
		Assert.False(GameObject.Find("Right").GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void CheckingTheAnswersFinishesOnlyARightStage(){
		// 50 frames then run before the check, so Time.time is just over 1 s when the stage
		// finishes below.
		Fill("CATRX");
		Program.BuildExampleStage();
		GameObject ok = new GameObject("ok", typeof(OkButton));
		FinishGUI dialog = new GameObject("dialog", typeof(FinishGUI)).GetComponent<FinishGUI>();
		// The dialog position asserted later depends on this screen width.
		Screen.width = 1024;
		Engine.Frame(50);
		// A wrong grid counts the touch in FinishTouch but loads nothing and sets no finished
		// flag.
		Engine.Click(ok);
		Assert.Equal(1, PlayerPrefs.GetInt("FinishTouch"));
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("1isLevelFinishedFlag"));

		// Correcting the last box makes the grid right before the dialog is opened again.
		GameObject.Find("V0103T").GetComponent<InfoSoal>().updateIsi("T");
		dialog.Open();
		// GUI.pressed makes the button labelled Yes answer true during the next frame only.
		GUI.pressed = "Yes";
		Engine.Frame();
		Assert.Equal("ScoreBoard", Application.loadedLevelName);
		// With a width of 1024, the drawn window is expected at x 262; the finish is recorded with
		// a count of 2 touches, the finished flags, a new gallery and times of 1.
		Assert.Equal(262f, GUI.lastDrawn.x);
		Assert.Equal(2, PlayerPrefs.GetInt("FinishTouch"));
		Assert.Equal(1, PlayerPrefs.GetInt("1isLevelFinishedFlag"));
		Assert.Equal(1, PlayerPrefs.GetInt("1isLevelFinished"));
		Assert.Equal(1, PlayerPrefs.GetInt("newGallery"));
		Assert.Equal(1, PlayerPrefs.GetInt("1FTIME"));
		Assert.Equal(1, PlayerPrefs.GetInt("lastFinishTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentStage"));
	}

	[Fact]
	public void RestartClearsTheStage(){
		// Every box is right here, so the first frame is expected to record a score of 10.
		Fill("CATRT");
		PlayerPrefs.SetInt("1isLevelFinishedFlag", 1);
		Program.BuildExampleStage();
		GameObject restartBox = new GameObject("RestartBox");
		GameObject yes = new GameObject("Yes", typeof(GUITexture), typeof(AudioSource), typeof(RestartYes));
		yes.transform.parent = restartBox.transform;
		// The restart box is inactive, so its Yes child is inactive in the hierarchy and receives
		// nothing until the box is shown.
		restartBox.SetActive(false);
		GameObject restart = new GameObject("Restart", typeof(GUITexture), typeof(AudioSource), typeof(RestartButton));
		restart.GetComponent<RestartButton>().form = restartBox;
		RefreshGUI refresh = new GameObject("refresh", typeof(RefreshGUI)).GetComponent<RefreshGUI>();
		Screen.width = 1024;
		Engine.Frame();
		Assert.Equal(10, PlayerPrefs.GetInt("1CT"));

		Engine.Click(restart);
		Assert.True(restartBox.activeSelf);
		// Yes is clicked right after its box activates, before any frame has run Awake or Start
		// for it.
		Engine.Click(yes);
		Assert.False(restartBox.activeSelf);
		foreach(string box in Program.ExampleBoxes){
			Assert.Equal("", Letter(box));
			Assert.False(Locked(box));
		}
		Assert.Equal("", PlayerPrefs.GetString("1newH0101C"));
		Assert.Equal(0, PlayerPrefs.GetInt("1CT"));
		Assert.Equal(0, PlayerPrefs.GetInt("1isLevelFinishedFlag"));
		// RestartGUI.open is expected to show the same box again.
		new GameObject("gui", typeof(RestartGUI)).GetComponent<RestartGUI>().open();
		Assert.True(restartBox.activeSelf);

		// A letter typed back in must be cleared again by the refresh dialog's Yes.
		GameObject.Find("H0101C").GetComponent<InfoSoal>().updateIsi("C");
		refresh.Open();
		GUI.pressed = "Yes";
		Engine.Frame();
		Assert.Equal("", Letter("H0101C"));
		Assert.Equal(262f, GUI.lastDrawn.x);
	}

	[Fact]
	public void ScoreBoardShowsTheResults(){
		PlayerPrefs.SetInt("newGallery", 1);
		PlayerPrefs.SetInt("CurrentStage", 2);
		PlayerPrefs.SetInt("2FTIME", 3);
		PlayerPrefs.SetInt("lastFinishTime", 3725);
		PlayerPrefs.SetInt("FinishTouch", 5);
		ScoreBoardSound sound = Board();
		ScoreBoardCountA count = Grades();
		GameObject picture = new GameObject("bg", typeof(SpriteRenderer), typeof(ScoreBoardBG));
		// newGallery is expected to be shown as a note and then reset to 0.
		Engine.Frame();
		Assert.Equal("New gallery have been unlocked!", Text("note"));
		Assert.Equal(0, PlayerPrefs.GetInt("newGallery"));
		Assert.Equal("Cleared Time = 3", Text("finish_count"));
		// 3725 seconds is 1 hour, 2 minutes and 5 seconds, hence 01:02:05.
		Assert.Equal("Time = 01:02:05", Text("time"));
		// Five finish touches are expected to give the M3 grade sprite.
		Assert.Same(count.M3, count.grade.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("image/Galery/2", picture.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new Vector3(3.78f, -1.32f, 0), picture.transform.localPosition);

		// 160 frames are 3.2 s, by which the clear sound has played and the score slide animation
		// started.
		Engine.Frame(160);
		Assert.Same(sound.clearEf[0], sound.audio.lastOneShot);
		Assert.Equal("score_slide", GameObject.Find("Score").GetComponent<Animator>().state);
		Press(KeyCode.Escape);
		Assert.Equal("StageSelect", Application.loadedLevelName);
	}

	[Fact]
	public void LeavingTheScoreBoardResetsTheTouchCount(){
		PlayerPrefs.SetInt("CurrentStage", 2);
		System.Type[] buttons = { typeof(NextLevelButtonA), typeof(PlayAgainA), typeof(closeA) };
		string[] scenes = { "Stage3", "Stage2", "StageSelect" };
		// Each click loads at once, since it comes outside a frame, and destroys the button, so
		// every pass builds a fresh button and resets FinishTouch from 5 to 0.
		for(int i=0;i<buttons.Length;i++){
			PlayerPrefs.SetInt("FinishTouch", 5);
			GameObject button = new GameObject("button", typeof(SpriteRenderer), buttons[i]);
			Engine.Frame();
			Engine.Click(button);
			Assert.Equal(scenes[i], Application.loadedLevelName);
			Assert.Equal(0, PlayerPrefs.GetInt("FinishTouch"));
		}
	}

	[Fact]
	public void GalleryOpensAFinishedPictureAfterAHold(){
		PlayerPrefs.SetInt("1isLevelFinished", 1);
		GameObject[] thumbs = new GameObject[3];
		for(int i=0;i<3;i++){
			thumbs[i] = new GameObject((i+1).ToString(), typeof(SpriteRenderer), typeof(AudioSource), typeof(galleryThumbBehavior));
		}
		Engine.Frame();
		// Thumbs are laid out two per row, 4 units apart: thumb 3 starts the second row at (-2,
		// -4).
		Assert.Equal(new Vector3(-2, 0, 0), thumbs[0].transform.localPosition);
		Assert.Equal(new Vector3(2, 0, 0), thumbs[1].transform.localPosition);
		Assert.Equal(new Vector3(-2, -4, 0), thumbs[2].transform.localPosition);
		Assert.Equal("image/StageBG/1/1", thumbs[0].GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("image/Galery/thumb/lock", thumbs[1].GetComponent<SpriteRenderer>().sprite.name);

		// A press on a locked thumb, then a press on an open one held 45 frames (0.9 s) and
		// released, must not open anything.
		thumbs[1].SendMessage("OnMouseDown");
		thumbs[0].SendMessage("OnMouseDown");
		Engine.Frame(45);
		Engine.Click(thumbs[0]);
		Engine.Frame(45);
		Assert.Equal(0, PlayerPrefs.GetInt("GalleryID"));
		// A hold of 55 frames (1.1 s) opens picture 1.
		thumbs[0].SendMessage("OnMouseDown");
		Engine.Frame(55);
		Assert.Equal(1, PlayerPrefs.GetInt("GalleryID"));
		// A stopped sound stays stopped on the next frame, and 15 more frames are expected to
		// bring the GallerySingle load.
		thumbs[0].GetComponent<AudioSource>().Stop();
		Engine.Frame();
		Assert.False(thumbs[0].GetComponent<AudioSource>().isPlaying);
		Engine.Frame(15);
		Assert.Equal("GallerySingle", Application.loadedLevelName);

		new GameObject("1", typeof(SpriteRenderer), typeof(AudioSource), typeof(galleryThumbBehavior));
		Press(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void GalleryPictureShowsItsInfoRotatesAndHides(){
		// GalleryID 2 selects the second entry of every array below, index 1.
		PlayerPrefs.SetInt("GalleryID", 2);
		GameObject info = new GameObject("Info", typeof(Animator), typeof(Renderer), typeof(galleryInfoBehavior));
		MeshRenderer title = new GameObject("Title", typeof(TextMesh), typeof(MeshRenderer)).GetComponent<MeshRenderer>();
		new GameObject("Copyright", typeof(TextMesh), typeof(MeshRenderer));
		ImageInfo picture = new GameObject("picture", typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(ImageInfo)).GetComponent<ImageInfo>();
		picture.isLandscape = new bool[] { false, true };
		picture.title = new string[] { "One", "Two" };
		picture.nickname = new string[] { "ann", "bob" };
		picture.year = new string[] { "2013", "2014" };
		picture.idleTime = 2;
		Engine.Frame();
		Assert.Equal("image/Galery/2", picture.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("Two", Text("Title"));
		Assert.Equal("Copyright ©2014 bob", Text("Copyright"));
		Assert.False(title.enabled);
		Assert.Equal("info", info.GetComponent<Renderer>().sortingLayerName);

		Animator turn = picture.GetComponent<Animator>();
		// The first tap fades the info in without rotating; the second rotates to landscape, since
		// that entry is landscape, and the third rotates back.
		Engine.Click(picture.gameObject);
		Assert.True(title.enabled);
		Assert.Equal("GalleryInfoFadeIn", info.GetComponent<Animator>().state);
		Assert.Null(turn.state);
		Engine.Click(picture.gameObject);
		Assert.Equal("RotateLandscape", turn.state);
		Engine.Click(picture.gameObject);
		Assert.Equal("RotateBack", turn.state);
		// With an idle time of 2, 110 frames (2.2 s) without taps hide the title and fade the info
		// out.
		Engine.Frame(110);
		Assert.False(title.enabled);
		Assert.Equal("GalleryInfoFadeOut", info.GetComponent<Animator>().state);

		Press(KeyCode.Escape);
		Assert.Equal("Gallery", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenFittingLetterboxesATallScreenAndSizesTheGui(){
		Camera ui = new GameObject("Camera UI", typeof(Camera), typeof(ResolutionManager)).GetComponent<Camera>();
		BGBehavior background = new GameObject("bg", typeof(GUITexture), typeof(BGBehavior)).GetComponent<BGBehavior>();
		background.y1 = 640;
		background.tinggi = 640;
		BorderSort border = new GameObject("border", typeof(GUITexture), typeof(BorderSort)).GetComponent<BorderSort>();
		border.height = 128;
		new GameObject("band", typeof(GUISoal)).GetComponent<GUISoal>().heightP = 10;
		// On the default 720 by 1280 screen the UI camera is expected letterboxed, 90% of the
		// height with bands of 5% top and bottom.
		Engine.Frame();
		Assert.Equal(0.9f, ui.rect.height, 3);
		Assert.Equal(0.05f, ui.rect.y, 3);
		Assert.Equal(new Rect(0, 640, 720, 640), background.guiTexture.pixelInset);
		Assert.Equal(1024f, border.guiTexture.pixelInset.y, 2);
		Assert.Equal(new Rect(0, 0, 720, 128), GUI.lastDrawn);

		// Reset empties the scene and saved values, so the wide case starts from scratch.
		Engine.Reset();
		// A screen wider than tall is expected to keep the full camera rect.
		Screen.width = 1280;
		Camera wide = new GameObject("Camera UI", typeof(Camera), typeof(ResolutionManager)).GetComponent<Camera>();
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 1, 1), wide.rect);
	}
}
