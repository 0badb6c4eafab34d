/*
 * Slides a row of report sections sideways one section at a time. The prev and next buttons are
 * hidden during a move, and when it ends only those valid for the new index are shown.
 */
using UnityEngine;

public class SlideLaporan : MonoBehaviour {
	[SerializeField]
	private GameObject[] bagianLaporan;

	[SerializeField]
	private GameObject prev;

	[SerializeField]
	private GameObject next;

	private float distanceX;
	private bool isMove;
	private float moveX;
	private int idx;
	private float speedMoveX = 8f;

	void Start(){
		// The step is the x gap between the first two sections, so sections need even spacing.
		distanceX = Mathf.Abs(bagianLaporan[0].transform.position.x - bagianLaporan[1].transform.position.x);
		prev.SetActive(false);
		idx = 0;
	}

	void Update(){
		if(isMove){
			float speed = speedMoveX*Time.deltaTime;
			moveX += speed;
			if(Mathf.Abs(moveX) >= distanceX){
				isMove = false;
				// Trims the final step so the total move equals distanceX: moveX -3.1 with a
				// distance of 3 adds 0.1 to a speed of -0.13.
				speed -= (Mathf.Abs(moveX) - distanceX)*(moveX/ Mathf.Abs(moveX));
				if(idx==0){
					next.SetActive(true);
				}else if(idx == bagianLaporan.Length-1){
					prev.SetActive(true);
				}else{
					next.SetActive(true);
					prev.SetActive(true);
				}
			}

			for(int i=0;i<bagianLaporan.Length;i++){
				Vector3 pos = bagianLaporan[i].transform.position;
				pos.x += speed;
				bagianLaporan[i].transform.position = pos;
			}
		}
	}

	public void moveNext(){
		isMove = true;
		// A negative speed moves the sections left to reveal the next one. idx changes
		// immediately, before the slide ends.
		speedMoveX = -Mathf.Abs(speedMoveX);
		moveX = 0;
		next.SetActive(false);
		prev.SetActive(false);
		idx ++;
	}

	public void movePrev(){
		isMove = true;
		speedMoveX = Mathf.Abs(speedMoveX);
		moveX = 0;
		next.SetActive(false);
		prev.SetActive(false);
		idx --;
	}
}
