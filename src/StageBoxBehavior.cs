/*
 * Stage-select tile named after its stage number. It unlocks once the summed CT values of all
 * earlier stages reach six per earlier stage. It then shows an open or closed sprite. On release
 * it plays its sound and loads that stage after 0.7 s, or plays the locked clip.
 */
using UnityEngine;

public class StageBoxBehavior : MonoBehaviour {

	private int unlockedLevel;
	private bool clickable = false;
	public AudioClip locked;
	public int test;
	public GameObject txt;

	// Use this for initialization
	void Start () {
		// Stage 4 needs (4-1)*6 = 18 points from stages 1 to 3, while stage 1 needs 0 and always
		// unlocks. The object name must parse as an int.
		int pointsNeeded = (int.Parse (this.name)-1)*6;
		int points = 0;
		for (int s = 1; s < int.Parse(this.name); s++) {
			if(PlayerPrefs.HasKey(s+"CT"))
				points += PlayerPrefs.GetInt(s+"CT");
		}
		// The flag is only ever set here, never cleared, so an unlocked stage stays open.
		if(points >= pointsNeeded)
			PlayerPrefs.SetInt(this.name+"isLevelUnlocked",1);

		if(PlayerPrefs.HasKey(this.name+"isLevelUnlocked")&&PlayerPrefs.GetInt(this.name+"isLevelUnlocked")==1) {
			clickable = true;
			GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("image/StageSelect/"+this.name+"o"); 
			txt.SetActive (false);
		}
		else {
			clickable = false;
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("image/StageSelect/close");
			txt.SetActive (true);
			txt.GetComponent<TextMesh>().text = this.name;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){

	}

	void OnMouseUp ()
	{
		if (clickable) {
			// Ignoring taps while this source plays stops repeated taps from scheduling passLevel
			// more than once.
			if (!audio.isPlaying){
				StopAllAudio();
				audio.Play ();
				Invoke("passLevel", 0.7f);
			}
		} else {
			if (!audio.isPlaying)
				audio.PlayOneShot (locked);
		}
	}

	void passLevel ()
	{
		LoadingScreen.loadLevel ("Stage" + this.name);
	}

	public void StopAllAudio() 
    {
		AudioSource[] sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (var source  in  sources)
		{
			// Sources tagged bgm keep playing across the tap.
			if(source.tag=="bgm"){
				continue;
			} 
			source.Stop();
		}
	} 
}
