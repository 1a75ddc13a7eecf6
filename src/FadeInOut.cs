using UnityEngine;

public class FadeInOut : MonoBehaviour {
	public float speed;
	public float A;
	bool invi;
	// Use this for initialization
	void Start () {
		A = 0.6f;
		invi = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Speed flips at either bound, so A bounces between about 0 and 0.6; alpha follows A's
		// steps from the sprite's own alpha.
		if (A < 0)
						speed = -speed;

		if (A > 0.6f )
			speed = -speed;

		A += speed;

		Color awan = GetComponent<SpriteRenderer>().color;
		awan.a += speed;
		GetComponent<SpriteRenderer>().color = awan;
	}
}
