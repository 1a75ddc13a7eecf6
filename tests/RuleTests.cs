/*
 * Checks gameplay and menu rules by staging a scene, running frames and asserting on the outcome.
 * Each test seeds PlayerPrefs or builds objects, calls Engine.Frame so components start, then
 * drives clicks, key presses or touches. It then asserts on component fields, PlayerPrefs values
 * or the loaded scene name. The base constructor resets the engine, so no state carries over
 * between tests.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, where they can break.
/// </summary>
public class RuleTests : SceneTest {

	[Fact]
	public void NextBoxGoesFromNineToTenAndStopsAtTheClueEnd(){
		string[] boxes = new string[10];
		for(int i=0;i<boxes.Length;i++){
			// Names are "H01", a two-digit index and a letter, so i=8 gives "H0109I" and i=9 gives
			// "H0110J", the tenth and last box.
			boxes[i] = "H01" + (i+1).ToString("00") + (char)('A'+i);
		}
		Soal soal = Program.BuildStage(2, new string[] { "Ten letters" }, new string[0], boxes);
		Engine.Frame();
		// Selecting the ninth box and typing its letter is expected to move the cursor to the
		// tenth box.
		Engine.Click(GameObject.Find("H0109I"));
		Engine.Click(GameObject.Find("I"));
		Assert.Equal("H0110J", soal.currPos);
		// At the last box another letter leaves the position unchanged, ends typing mode and
		// leaves the box unlocked.
		Engine.Click(GameObject.Find("X"));
		Assert.Equal("H0110J", soal.currPos);
		Assert.False(soal.isType);
		Assert.False(Locked("H0110J"));
	}

	[Fact]
	public void FinishButtonCountsTheFirstFinishOnceAndThenChecksNothing(){
		// Stage 1 already counts as finished, so the first Finish press is expected to leave
		// "newGallery" at 0.
		PlayerPrefs.SetInt("1isLevelFinished", 1);
		Fill("CATRT");
		Program.BuildExampleStage();
		Engine.Frame();
		Engine.Click(GameObject.Find("Finish"));
		Assert.Equal("ScoreBoard", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("newGallery"));
		Assert.Equal(1, PlayerPrefs.GetInt("1FTIME"));

		// The stage is rebuilt with the letters still stored, and a second Finish press is
		// expected to stay on Stage1 and only count the touch.
		Application.LoadLevel("Stage1");
		Program.BuildExampleStage();
		Engine.Frame();
		Engine.Click(GameObject.Find("Finish"));
		Assert.Equal("Stage1", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("FinishTouch"));
	}

	[Theory]
	[InlineData("Gallery", "MainMenu", "3", false)]
	[InlineData("StageSelect", "Stage2", "4-8", true)]
	[InlineData("StageSelect", "MainMenu", "", false)]
	[InlineData("ScoreBoard", "StageSelect", "3", true)]
	[InlineData("ScoreBoard", "Stage3", "4-8", true)]
	[InlineData("Stage1", "ScoreBoard", "", false)]
	[InlineData("Stage1", "StageSelect", "3", true)]
	public void MusicFollowsTheSceneChange(string from, string to, string clip, bool playing){
		Application.LoadLevel(from);
		AudioSource music = Music();
		music.Play();
		Engine.Frame();
		Application.LoadLevel(to);
		Engine.Frame();
		Assert.Equal(playing, music.isPlaying);
		// A missing clip reads as "", and stripping the folder prefix leaves the track number;
		// "4-8" accepts any track from 4 to 8.
		string number = music.clip == null ? "" : music.clip.name.Replace("bgm/cutenlovely/", "");
		if(clip == "4-8"){
			Assert.InRange(int.Parse(number), 4, 8);
		}else{
			Assert.Equal(clip, number);
		}
	}

	/// <summary>
	/// Fewer touches earn a better grade: 1 touch gives M5 with all four stars, and 11 gives no
	/// sprite and no stars.
	/// </summary>
	[Theory]
	[InlineData(1, "M5", "2345")]
	[InlineData(3, "M4", "234")]
	[InlineData(7, "M3", "23")]
	[InlineData(10, "M2", "2")]
	[InlineData(11, null, "")]
	public void GradeAndStarsFollowTheTouchCount(int touches, string grade, string stars){
		PlayerPrefs.SetInt("FinishTouch", touches);
		ScoreBoardCountA count = Grades();
		Engine.Frame();
		// The null-conditional yields null when no grade sprite was assigned, which matches the
		// 11-touch case.
		Assert.Equal(grade, count.grade.GetComponent<SpriteRenderer>().sprite?.name);
		foreach(string star in new string[] { "2", "3", "4", "5" }){
			Assert.Equal(stars.Contains(star), GameObject.Find(star).GetComponent<SpriteRenderer>().enabled);
		}
	}

	/// <summary>
	/// 36610 seconds is 10·3600 + 10·60 + 10, shown as 10:10:10.
	/// </summary>
	[Theory]
	[InlineData(59, "Time = 00:00:59")]
	[InlineData(36610, "Time = 10:10:10")]
	public void FinishTimeIsShownAsHoursMinutesSeconds(int seconds, string shown){
		PlayerPrefs.SetInt("lastFinishTime", seconds);
		Board();
		Engine.Frame();
		Assert.Equal(shown, Text("time"));
	}

	/// <summary>
	/// With stages 1 and 3 finished, "next" from 3 wraps to 1, while with 2 and 3 finished it lands
	/// on 2.
	/// </summary>
	[Theory]
	[InlineData("next", 3, "13", 1)]
	[InlineData("next", 3, "23", 2)]
	[InlineData("prev", 1, "13", 3)]
	public void NextAndPreviousPictureWrapToAFinishedStage(string button, int from, string finished, int to){
		// Each character is a stage number, so '1' sets the key "1isLevelFinished".
		foreach(char stage in finished){
			PlayerPrefs.SetInt(stage + "isLevelFinished", 1);
		}
		PlayerPrefs.SetInt("GalleryID", from);
		GameObject step = new GameObject(button, typeof(gallerysingleButtton));
		step.GetComponent<gallerysingleButtton>().total = 3;
		Engine.Frame();
		Engine.Click(step);
		Assert.Equal(to, PlayerPrefs.GetInt("GalleryID"));
		Assert.Equal("GallerySingle", Application.loadedLevelName);
	}

	[Fact]
	public void PinchZoomStaysWithinItsRange(){
		Camera camera = new GameObject("Main Camera", typeof(Camera), typeof(galleryZoom)).GetComponent<Camera>();
		camera.isOrthoGraphic = true;
		// The same camera is kept across all three frames, so each expected size depends on the
		// size left by the frame before.
		float[] closings = { 2, 4, -20 };
		float[] sizes = { 6, 6.4f, 2.4f };
		for(int i=0;i<closings.Length;i++){
			Input.touches = new Touch[] { new Touch(), new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(-closings[i], 0) } };
			Engine.Frame();
			Assert.Equal(sizes[i], camera.orthographicSize, 3);
			// The x scale is expected to stay at 2 whatever the pinch does.
			Assert.Equal(2f, camera.transform.localScale.x, 3);
		}
	}
}
