using UnityEngine;

public class ResolutionManager : MonoBehaviour {
	public float ha;
	
	/// <summary>
	/// Fits a portrait design of width/height 0.625 to the device. For example, 720x1280 gives
	/// 0.5625 / 0.625 = 0.9, so the viewport is 90% tall with y = 0.05.
	/// </summary>
	void Start ()
	{
		float beforeRatio;
		
		//게임에서 디자인한 가로 세로 사이즈로 ratio 계산
		//ex) 800 * 600
		
		float relativeRatio;
		
		//게임에서 디자인한 사이즈로 만들어진 게임이 다른 화면 사이즈로 출력될 때
		//얼만큼의 비율로 출력되는지에 대한 수치
		
		float deviceRatio = (float)Screen.width / (float)Screen.height;
		beforeRatio = 0.625f;
		relativeRatio = deviceRatio / beforeRatio;
		
		Camera camera = GetComponent<Camera>();
		
		// Exposed so the computed ratio can be inspected in the inspector.
		ha = relativeRatio;
		
		// A wider device (ratio >= 1) keeps the full viewport and is left unchanged.
		if(relativeRatio < 1)
		{		
			Rect r = camera.rect;
			r.width = 1;          // 카메라 출력의 가로 사이즈를 100% 사용.
			r.height = relativeRatio;
			r.x = 0;              // 카메라 뷰포트 X시작 위치.
			r.y = (1 - relativeRatio) / 2.0f;    // 센터를 맞추기 위해서 잘리고 남은 부분의 반만큼 아래로 내림
			camera.rect = r;
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{

	}
}
