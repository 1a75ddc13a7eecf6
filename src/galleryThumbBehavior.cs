using UnityEngine;

public class galleryThumbBehavior : MonoBehaviour {

	private int unlockedLevel;

	public bool clickable;

	public bool flag;
	public float time1;

	// Use this for initialization
	void Start () {
		unlockedLevel = PlayerPrefs.GetInt ("LastStage");
		// The object name is the stage number. Thumbs go in two columns, even at x=2 and odd at
		// x=-2, with rows 4 units apart.
		int stage= int.Parse(name);
		if( stage%2==0)
		{
			int a = stage/2;
			Debug.Log(a);
			int y = (a-1)*-4;
			transform.localPosition = new Vector3(2,y,0);
		}
		else{
			// stage/2 is integer division before it becomes a float, so 3 gives 1 and y=-4, the
			// same row as 4.
			float a = stage/2;
			Debug.Log (a);
			float y = a*-4;
			transform.localPosition = new Vector3(-2,y,0);
		}

		if (PlayerPrefs.GetInt(name+"isLevelFinished") == 1) {
				clickable = true;
				GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("image/StageBG/"+name+"/"+name);
		} else{
				clickable = false;
				GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("image/Galery/thumb/lock");
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadingScreen.loadLevel("MainMenu");
		}

		if (flag) {
			time1+=Time.deltaTime;

		}
		// Opening needs a press held over one second on an unlocked thumb. Releasing resets the
		// timer.
		if (time1 > 1&&clickable){
			audio.Play();
			PlayerPrefs.SetInt ("GalleryID", int.Parse (name));
			Invoke("loadLevel",.2f);
			flag = false;
			time1 = 0;
		}
	}
	void OnMouseDown(){
		flag = true;
	}
	void OnMouseUp(){
		flag = false;
		time1 = 0;
	}

	void loadLevel(){
		LoadingScreen.loadLevel("GallerySingle");
	}
}
