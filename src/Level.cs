/*
 * Runs a memory matching game on a 3-by-4 grid. generateLevel picks 6 distinct numbers from 1 to
 * 24, places each twice in shuffled order, and Awake writes them onto the Picture-tagged objects
 * along with the matching SpriteHolder sprites. Update takes one touch per frame and flips a first
 * and a second card. After a half-second pause it either destroys the pair or flips both back,
 * records the result through SaveData and plays a sound. Once no Picture object remains, PopupRupi
 * plays.
 */
using System;
using System.Collections;
using UnityEngine;

public class Level : MonoBehaviour
{
	[SerializeField]
	private Animator animhandling;
	
	[SerializeField]
	private AudioSource sour;

	[SerializeField]
	private AudioClip salahClip;

	[SerializeField]
	private AudioClip benarClip;
	
	private SpriteHolder sprites;
	private int[][] level;
	private GameObject[] pictures;
	private GameObject currentPic;
	private GameObject secondPic;
	private int currentSelection;
	private bool isFlipping;
	private bool isCorrect;
	private PictureAction p1,p2;
	private float timer;

	void Awake()
	{
		sprites = GetComponent<SpriteHolder> ();
		level = generateLevel();

		// Needs at least 12 Picture-tagged objects, each with a PictureAction and a Front child
		// that has a SpriteRenderer.
		pictures = GameObject.FindGameObjectsWithTag("Picture");
		int counter = 0;
		for(int i=0;i<level.Length;i++){
			for(int j=0;j<level[i].Length;j++){
				var pic = pictures [counter].transform.Find ("Front").GetComponent<SpriteRenderer> ();
				var pictureAction = pictures[counter].GetComponent<PictureAction>();
				pictureAction.number = level[i][j];
				pic.sprite = getSprite (level[i][j]);
				counter++;
			}
		}
	}

	void Update(){
		// While a flip is pending, touches are ignored, so a card stays visible for 0.5 seconds
		// before anything resolves.
		if (isFlipping) {
			timer+=Time.deltaTime;
			if(timer>=0.5f){
				timer=0.0f;
				isFlipping=false;
				// After only the first card, the pause just ends and the selection stays open for
				// a second card.
				if(secondPic==null)return;
				if(isCorrect){
					// saveBenarGame3 also raises the all counter, so each resolved pair adds
					// exactly one to all.
					SaveData.saveBenarGame3();
					Destroy(currentPic);
					Destroy(secondPic);
				}else{
					SaveData.saveSalahGame3();
					p1.flipBack();
					p2.flipBack();
				}
				// Plays whichever clip was chosen when the second card was touched.
				sour.Play();
				currentPic=null;
				secondPic=null;
				// Zero means no card is selected, which works because picture numbers start at 1.
				currentSelection=0;
			}

			return;
		}
		if(Input.touchCount>0){
			var touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Began){
				var ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit)){
					if(hit.transform.CompareTag("Picture")){
						if(currentSelection==0){
							p1 = hit.transform.GetComponent<PictureAction>();
							p1.flipFront();
							currentPic = hit.transform.gameObject;
							currentSelection = p1.number;
							isFlipping = true;

						}else{
							secondPic = hit.transform.gameObject;
							if(secondPic == currentPic)return;
							p2 = hit.transform.GetComponent<PictureAction>();
							p2.flipFront();
							isFlipping = true;
							// Pairs are matched by number, not by object: the two cards with the
							// same number form a pair.
							if(p2.number != currentSelection){
								sour.clip = salahClip;
								isCorrect = false;
							}else{
								sour.clip = benarClip;
								isCorrect = true;
							}
						}
					}
				}
			}
		}

		// Destroyed objects compare equal to null in Unity, so checkEnd becomes true once every
		// card has been removed.
		if (checkEnd()) {
			animhandling.Play("PopupRupi");
		}
	}

	private bool checkEnd(){
		int count = 0;
		for (int i=0; i<pictures.Length; i++) {
			if(pictures[i]!=null)
				count++;
		}

		if (count == 0) {
			return true;
		}
		return false;
	}

	private int[][] generateLevel(){
		int[][] level = new int[3][];
		for(int i=0; i<level.Length; i++){
			level[i] = new int[4];
		}

		int NUM_COLS = 4;
		int NUM_ROWS = 3;

		for (int row = 0; row < NUM_ROWS; row++)
		{
			for (int col = 0; col < NUM_COLS; col++)
			{
				level[row][col] = 0;
			}
		}
		
		int[] tempLevel = new int[12];
		System.Collections.ArrayList chosenNumber = new System.Collections.ArrayList();
		// The candidates 1 to 24 line up with the 24 cases in getSprite.
		for (int i=1; i<=24; i++)
		{
			chosenNumber.Add(i);
		}
		
		// Six draws without replacement, each written to two adjacent slots: drawing 7 and then 15
		// starts the array with 7,7,15,15.
		for (int i=0; i<tempLevel.Length; i+=2)
		{
			int index = UnityEngine.Random.Range(0, chosenNumber.Count);
			int chosen = (int) chosenNumber[index];
			chosenNumber.RemoveAt(index);
			
			tempLevel[i] = chosen;
			tempLevel[i+1] = chosen;
		}
		
		reshuffle(tempLevel);
		
		int temp = 0;
		for (int row = 0; row < NUM_ROWS; row++)
		{
			for (int col = 0; col < NUM_COLS; col++)
			{
				level[row][col] = tempLevel[temp];
				temp++;
			}
		}
		
		return level;
	}

	/// <summary>
	/// Each slot i swaps with a random slot from i to the end; the int overload of Random.Range
	/// excludes its upper bound.
	/// </summary>
	private void reshuffle(int[] arrays){
		for (int i=0; i<arrays.Length; i++)
		{
			var temp = arrays[i];
			
			var randomIndex = UnityEngine.Random.Range(i, arrays.Length);
			arrays[i] = arrays[randomIndex];
			arrays[randomIndex] = temp;
		}
	}

	/// <summary>
	/// Maps 1 to 24 onto texture01 through texture24; any other number yields null.
	/// </summary>
	private Sprite getSprite(int num){
		switch (num) {
		case 1: return sprites.texture01;
		case 2: return sprites.texture02;
		case 3: return sprites.texture03;
		case 4: return sprites.texture04;
		case 5: return sprites.texture05;
		case 6: return sprites.texture06;
		case 7: return sprites.texture07;
		case 8: return sprites.texture08;
		case 9: return sprites.texture09;
		case 10: return sprites.texture10;
		case 11: return sprites.texture11;
		case 12: return sprites.texture12;
		case 13: return sprites.texture13;
		case 14: return sprites.texture14;
		case 15: return sprites.texture15;
		case 16: return sprites.texture16;
		case 17: return sprites.texture17;
		case 18: return sprites.texture18;
		case 19: return sprites.texture19;
		case 20: return sprites.texture20;
		case 21: return sprites.texture21;
		case 22: return sprites.texture22;
		case 23: return sprites.texture23;
		case 24: return sprites.texture24;
		default:break;
		}
		return null;
	}


}
