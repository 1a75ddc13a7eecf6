using UnityEngine;

public class ImageInfo : MonoBehaviour {

	public bool[] isLandscape;

	public string[] title;
	public string[] nickname,year;

	public bool isCurrentLandscape;
	public bool isRotate;

	public float idleTime,flagTime;
	
	public bool clickable;
	private Animator anim;

	public AudioClip klik;

	public bool isIdle;
	void Start ()
	{
		isIdle = true;
		isRotate = false;
		// GalleryID 3 reads index 2 of every array here.
		if(isLandscape[PlayerPrefs.GetInt("GalleryID")-1])
		{
			isCurrentLandscape=true;
		}
		GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> ("image/Galery/"+PlayerPrefs.GetInt ("GalleryID"));
		
		anim = GetComponent<Animator> ();

		GameObject.Find ("Title").GetComponent<TextMesh> ().text = title [PlayerPrefs.GetInt ("GalleryID") - 1];
		GameObject.Find ("Copyright").GetComponent<TextMesh> ().text = "Copyright ©"+ year [PlayerPrefs.GetInt ("GalleryID") - 1] + " " + nickname [PlayerPrefs.GetInt ("GalleryID") - 1];
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadingScreen.loadLevel("Gallery");
		}
		if(flagTime>0){
			flagTime-=Time.deltaTime;
		}
		// Stays true on every frame after the countdown passes zero until a tap reloads flagTime,
		// so hideInfo replays the fade-out each frame.
		if(flagTime<0){
			isIdle=true;
			clickable = false;
		}
		if(isIdle){
			hideInfo();
		}
	}

	void OnMouseDown(){
		// clickable is checked before the code below sets it, so the first tap after a timeout
		// only shows the info.
		if (clickable)
		{
			audio.PlayOneShot(klik);
			if (!isRotate)
			{
				isRotate = true;
				if(isCurrentLandscape)
				{
					anim.Play("RotateLandscape");
				}
				else
				{
					anim.Play("RotateNotLandscape");
				}
			}
			else
			{
				isRotate = false;
				if(isCurrentLandscape)
				{
					anim.Play("RotateBack");
				}
				else
				{
					anim.Play("RotateBackL");
				}
			}
		}
		if ( flagTime <= 0) {
			showInfo ();
			clickable = true;
		}
		flagTime = idleTime;
	}
	void OnMouseUp(){
	}
	
	void hideInfo(){		
		isIdle = false;
		GameObject.Find ("Info").GetComponent<Animator>().Play("GalleryInfoFadeOut");
		GameObject.Find ("Title").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("Copyright").GetComponent<MeshRenderer> ().enabled = false;
	}
	void showInfo(){
		GameObject.Find ("Info").GetComponent<Animator>().Play("GalleryInfoFadeIn");
		GameObject.Find ("Title").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("Copyright").GetComponent<MeshRenderer> ().enabled = true;
	}
}
