/*
 * Keeps one persistent object that draws a centred full-screen texture while a scene loads.
 * loadLevel shows the texture and then starts the load, and Update hides it again once loading has
 * finished.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	
	public Texture2D texture;
	
	private static LoadingScreen instance;
	
	void Awake(){
		// A later copy, such as one in a reloaded scene, destroys itself and hides the existing
		// instance's texture.
		if(instance){
			Destroy(gameObject);
			hide();
			return;
		}
		
		instance = this;
		gameObject.AddComponent<GUITexture>().enabled = false;
		guiTexture.texture = texture;
		transform.position = new Vector3(0.5f,0.5f,1f);
		
		DontDestroyOnLoad(this);
	}
	
	void Update () {
		if(!Application.isLoadingLevel){
			hide();
		}
	}
	
	public static void show(){
		if(!InstanceExists()){
			return;
		}
		instance.guiTexture.enabled = true;
	}
	
	public static void hide(){
		if(!InstanceExists()){
			return;
		}
		instance.guiTexture.enabled = false;
	}
	
	private static bool InstanceExists(){
		if(!instance){
			return false;
		}
		return true;
	}
	
	public static void loadLevel(string sceneName){
		show();
		Application.LoadLevel(sceneName);
	}
}
