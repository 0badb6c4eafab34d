/*
 * On click, loads nextScene through the SceneManager on the object named Game.
 */
using UnityEngine;

public class Navigation : MonoBehaviour {
	[SerializeField]
	private string nextScene;
	private SceneManager sm;

	void Start () {
		sm = GameObject.Find("Game").GetComponent<SceneManager>();
	}

	void OnMouseUp(){
		sm.loadScreen(nextScene);
	}
}
