/*
 * Shows a sprite gallery on three objects: the left one holds the previous image, the middle one
 * the current image at currID, and the right one the next image. Swipes or the OnGUI arrows start
 * a slide. swipe() moves all three objects until the incoming image reaches the middle slot, then
 * changes currID and snaps the objects back. redraw() reassigns the sprites every frame. Without
 * PP_KEY_FULL, only the first 10 images are kept.
 */
using UnityEngine;

public class SliderManager : MonoBehaviour {

	
	public int currID;
	private float fingerStartTime = 0.0f;
	private Vector2 fingerStartPos = Vector2.zero;
	
	private bool isSwipe = false;
	private float minSwipeDist  = 50.0f;
	private float maxSwipeTime = 0.5f;

	[SerializeField]
	private GameObject[] objectGambar;
	private Vector3[] posisiGambar;

	[SerializeField]
	private Sprite[] gambar;


	[SerializeField]
	private Texture2D nextTexture;
	[SerializeField]
	private Texture2D prevTexture;
	
	private bool swipeStat=false;
	private int swipeDir;
	
	private Rect nextRect,prevRect;
	
	void Start(){
		currID=0;
		// The starting positions of the three objects become the slot positions that every
		// finished slide returns them to.
		posisiGambar = new Vector3[3];
		for(int i = 0;i < objectGambar.Length;i++){
			posisiGambar[i]=objectGambar[i].transform.position;
		}

		
		// Arrows scale with screen width relative to 480 pixels: a 64-pixel texture on a 960-wide
		// screen is drawn 128 wide.
		float textureWidth = (prevTexture.width * Screen.width/480.0f);
		float textureHeight = (prevTexture.height * Screen.width/480.0f);
		prevRect=new Rect(0,(Screen.height-textureHeight)*0.5f,textureWidth,textureHeight);
		nextRect=new Rect(Screen.width-textureWidth,(Screen.height-textureHeight)*0.5f,textureWidth,textureHeight);

		// The trim copies indexes 0 to 9, so gambar needs at least 10 sprites.
		if(PlayerPrefs.GetInt("PP_KEY_FULL",0)==0)
		{
			Sprite[] sp = new Sprite[10];
			for(int i=0;i<sp.Length;i++){
				sp[i] = gambar[i];
			}
			gambar = sp;
		}
	}

	void Update(){
		sliding();
		swipe();
		redraw();
	}
	
	void OnGUI(){
		GUIStyle nullGui = GUI.skin.label;
		if(currID > 0){
			GUI.DrawTexture(prevRect,prevTexture);
			if(GUI.Button(prevRect,"",nullGui)){
				movePrev();
			}
		}
		if(currID < gambar.Length - 1){
			GUI.DrawTexture(nextRect,nextTexture);
			if(GUI.Button(nextRect,"",nullGui)){
				moveNext();
			}
		}
	}
	
	private void sliding(){
		if(Input.touchCount > 0){
			foreach (Touch touch in Input.touches) {
				switch (touch.phase) {
				case TouchPhase.Began :
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
					
				case TouchPhase.Canceled :
					isSwipe = false;
					break;
					
				case TouchPhase.Ended :	
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					// A gesture counts as a swipe only if it is under 0.5 seconds and over 50
					// pixels. Swiping left shows the next image, and swiping right shows the
					// previous one.
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
						Vector2 direction = touch.position - fingerStartPos;
						Vector2 swipeType = Vector2.right * Mathf.Sign(direction.x);

						if(swipeType.x < 0){
							moveNext();
						}else if(swipeType.x > 0){
							movePrev();
						}
					}
					break;
				}
			}
		}
	}

	public void moveNext(){
		// If a backward slide is still running, it is cut short: the objects shift one slot right
		// and currID drops, as swipe() would do at the end.
		if(swipeDir==-1){
			objectGambar[2].transform.position = objectGambar[1].transform.position;
			objectGambar[1].transform.position = objectGambar[0].transform.position;
			objectGambar[0].transform.position = posisiGambar[0];
			prev ();
		}
		// A slide only starts when a next image exists.
		if(currID < gambar.Length-1){
			swipeDir=1;
			swipeStat=true;
		}
	}

	
	public void movePrev(){
		if(swipeDir==1){
			objectGambar[0].transform.position = objectGambar[1].transform.position;
			objectGambar[1].transform.position = objectGambar[2].transform.position;
			objectGambar[2].transform.position = posisiGambar[2];
			next ();
		}
		if(currID > 0){
			swipeDir=-1;
			swipeStat=true;
		}
	}

	
	private void swipe(){
		if(swipeStat){
			// Slides at 16 units per second. A slide ends when the left object passes the middle
			// slot going back, or when the right object reaches it going forward.
			float s = 8.0f*2;
			if(swipeDir==-1){
				if(objectGambar[0].transform.position.x < posisiGambar[1].x){
					for(int i=0; i<objectGambar.Length;i++){
						objectGambar[i].transform.Translate(Vector3.right*Time.deltaTime*s);
					}
				}else{
					swipeStat=false;
					swipeDir=0;
					prev();
					for(int i=0; i<objectGambar.Length;i++){
						// Snapping back works because redraw then puts the new neighbours on the
						// same three objects.
						objectGambar[i].transform.position=posisiGambar[i];
					}
				}
			}else if(swipeDir == 1){
				if(objectGambar[2].transform.position.x > posisiGambar[1].x){
					for(int i=0; i<objectGambar.Length;i++){
						objectGambar[i].transform.Translate(Vector3.left*Time.deltaTime*s);
					}
				}else{
					swipeStat=false;
					swipeDir=0;
					next();
					for(int i=0; i<objectGambar.Length;i++){
						objectGambar[i].transform.position=posisiGambar[i];
					}
				}
			}
		}
	}

	private void redraw(){
		if(currID > 0){
			objectGambar[0].GetComponent<SpriteRenderer>().sprite = gambar[currID-1];
		}
		objectGambar[1].GetComponent<SpriteRenderer>().sprite = gambar[currID];
		if(currID < gambar.Length - 1){
			objectGambar[2].GetComponent<SpriteRenderer>().sprite = gambar[currID+1];
		}
	}

	public bool isSwipeStat(){
		return swipeStat;
	}
	
	/// <summary>
	/// True only when a later image exists and no slide is running.
	/// </summary>
	public bool canNext()
	{
		if(currID < gambar.Length - 1 && swipeStat == false)
			return true;
		return false;
	}
	
	public bool canPrev()
	{
		if(currID > 0 && swipeStat == false)
			return true;
		return false;
	}

	/// <summary>
	/// next and prev change the index without bounds checks; moveNext and movePrev check currID
	/// before starting a slide.
	/// </summary>
	public void next(){
		currID++;
	}
	
	public void prev(){
		currID--;
	}
}
