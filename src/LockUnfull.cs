/*
 * If PP_KEY_FULL is 0 or missing, shows the lock sprite and disables the 2D collider so the object
 * cannot be clicked.
 */
using UnityEngine;

public class LockUnfull : MonoBehaviour {
	[SerializeField]
	private Sprite spLock;

	void Start(){
		if(PlayerPrefs.GetInt("PP_KEY_FULL",0) == 0){
			GetComponent<SpriteRenderer>().sprite = spLock;
			collider2D.enabled = false;
		}
	}
}
