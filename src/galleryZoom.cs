using UnityEngine;

public class galleryZoom : MonoBehaviour {

	public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.
	void Update() {
		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			// If the camera is orthographic...
			if (camera.isOrthoGraphic)
			{
				// ... change the orthographic size based on the change in distance between the touches.
				camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				// The scale follows the zoom only while the size is strictly inside the 2.4 to 6.4
				// range.
				if(camera.orthographicSize>2.4f && camera.orthographicSize<6.4f)
				{
					// The scale moves by the same amount as the size. A diff of 4 at speed 0.5
					// adds 2 to x and y.
					transform.localScale+= new Vector3(deltaMagnitudeDiff * orthoZoomSpeed,deltaMagnitudeDiff * orthoZoomSpeed,0);
				}
				// Make sure the orthographic size never drops below zero.
				camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
			}
			else
			{
				// Otherwise change the field of view based on the change in distance between the touches.
				camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				
				// Clamp the field of view to make sure it's between 0 and 180.
				camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 0.1f, 179.9f);
			}
		}

		// These clamps run every frame, with or without touches. They hold the size between 2.4
		// and 6.4 and override the 0.1 floor above.
		if (camera.orthographicSize<2.4f)
		{
			camera.orthographicSize=2.4f;
		}
		if (camera.orthographicSize>6.4f)
		{
			camera.orthographicSize=6.4f;
		}
	}
}
