/*
 * When Escape is released, asks the assigned scene manager to load the scene named in toScene.
 */
using UnityEngine;

public class BackNavig : MonoBehaviour {

	[SerializeField]
	private string toScene;

	[SerializeField]
	private SceneManager scManager;

	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			scManager.loadScreen(toScene);
		}
	}
}
