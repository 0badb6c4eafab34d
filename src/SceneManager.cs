using UnityEngine;

/// <summary>
/// Fades a full-screen texture. It starts opaque black and fades out, and after loadScreen it fades
/// back in and then loads the named scene.
/// </summary>
public class SceneManager : MonoBehaviour
{
	private string sceneToLoad;
	private SceneState sceneState;
	private Color transitionBGColor;
	private Rect transitionBGRect;

	[SerializeField]
	private Texture transitionBG;

	void Awake(){
		transitionBGColor = Color.black;
		transitionBGRect = new Rect(0, 0, Screen.width+2, Screen.height);
	}

	void Update(){
		switch (sceneState) {
		case SceneState.Start:
			if(transitionBGColor.a >= 0f){
				// Alpha moves by twice the fixed timestep each frame: at 0.02 that is 0.04, about
				// 25 frames for a full fade.
				transitionBGColor.a -= Time.fixedDeltaTime * 2f;
			}
			break;
		case SceneState.Load:
			if(transitionBGColor.a <= 1f){
				transitionBGColor.a += Time.fixedDeltaTime * 2f;
			}else{
				// Loading waits until alpha passes 1, so the screen is fully covered first.
				Application.LoadLevel(sceneToLoad);
			}
			break;
		default:
			break;
		}
	}

	void OnGUI(){
		GUI.color = transitionBGColor;
		GUI.DrawTexture(transitionBGRect,transitionBG);
	}

	public void loadScreen(string sceneName){
		// Stores the current scene name in GameSetting.previousScreen before the fade begins.
		GameSetting.previousScreen = Application.loadedLevelName;
		sceneToLoad = sceneName;
		sceneState = SceneState.Load;
	}
	
	private enum SceneState{
		Start,Play,Load
	}
}
