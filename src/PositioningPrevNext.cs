/*
 * At start, pins this object to the right or left screen edge, depending on its type, with its box
 * collider fully on screen.
 */
using UnityEngine;

public class PositioningPrevNext : MonoBehaviour {
	private enum Jenis {prev,next};
	[SerializeField]
	private Jenis tipe;

	void Start () {
		if(tipe == Jenis.next){
			Vector2 size = GetComponent<BoxCollider2D>().size;
			// Viewport x 1 is the right edge, and subtracting half the collider width puts the
			// collider's right side on it.
			float posX = Camera.main.ViewportToWorldPoint(new Vector3(1f,0f,0f)).x - size.x/2.0f;
			Vector3 pos = transform.position;
			pos.x = posX;
			transform.position = pos;
		}else{
			Vector2 size = GetComponent<BoxCollider2D>().size;
			float posX = Camera.main.ViewportToWorldPoint(new Vector3(0f,0f,0f)).x + size.x/2.0f;
			Vector3 pos = transform.position;
			pos.x = posX;
			transform.position = pos;
		}
	}

	void Update () {
	
	}
}
