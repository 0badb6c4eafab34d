/*
 * On click, if the question generator accepts answers, submits this object's id and plays
 * PopupRupi; redraw shows the sprite at index id.
 */
using UnityEngine;

public class KlikJawab : MonoBehaviour {

	[SerializeField]
	private GenerateSoal soal;

	[SerializeField]
	private AudioSource sour;

	[SerializeField]
	private Animator anim;

	private void OnMouseUp(){
		if(soal.bsJawab()){
			soal.jawab(id);
			anim.Play("PopupRupi");
		}
	}

	public void redraw(Sprite[] spr){
		GetComponent<SpriteRenderer>().sprite = spr[id];
	}

	public int id;
}
