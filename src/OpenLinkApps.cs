/*
 * Opens the configured link with Application.OpenURL when the object is clicked.
 */
using UnityEngine;

public class OpenLinkApps : MonoBehaviour {

	[SerializeField]
	private string link;

	void Start () {
		
	}

	void OnMouseUp(){
		Application.OpenURL(link);
	}
}
