/*
 * Quits the application on the frame the Escape key is released.
 */
using UnityEngine;

public class BackClose : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			Application.Quit();
		}
	}
}
