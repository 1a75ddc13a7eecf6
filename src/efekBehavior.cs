using UnityEngine;
/// <summary>
/// Destroys its object once `delay` seconds have passed. A delay of 0 or less destroys it on the
/// first Update.
/// </summary>
public class efekBehavior : MonoBehaviour {
	public float delay; // Time to delay to wait for the end of the animator
	public float timeLeft;  // Time left before the object is destroyed
	
	// Use this for initialization
	void Start () {
		timeLeft = delay;
	}
	
	// Update is called once per frame
	void Update () {
		if (timeLeft > 0) {  // Countdown clock
			timeLeft -= Time.deltaTime;  // Take away the frame time
		} else {
			Destroy(gameObject);  // Destroyed gameobject
		}
	}
}
