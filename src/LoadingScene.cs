/*
 * Shows a centred logo for five seconds and then loads Home through the SceneManager on the same
 * object. Awake also sizes the logo and stores under PP_KEY_FULL whether the upgrade product is
 * reported as Billed.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
	private SceneManager sceneManager;
	
	private float loadingTimer;
	
	private Rect garrotecLogoRect;

	[SerializeField]
	private Texture garrotecLogo;

	void Awake(){
		sceneManager = GetComponent<SceneManager>();
		// Each scale fits the logo to three quarters of one screen side, and the smaller one is
		// used. A 512x256 logo on a 1280x720 screen gives 1.875 and 2.11, so it is drawn at
		// 960x480 from (160,120).
		float scaleWidth = (float)Screen.width/garrotecLogo.width*3.0f/4.0f;
		float scaleHeight = (float)Screen.height/garrotecLogo.height*3.0f/4.0f;

		if(scaleWidth > scaleHeight){
			garrotecLogoRect = new Rect(Screen.width/2-(garrotecLogo.width*scaleHeight/2f),Screen.height/2-(garrotecLogo.height*scaleHeight/2f),garrotecLogo.width*scaleHeight,garrotecLogo.height*scaleHeight);
		}else{
			garrotecLogoRect = new Rect(Screen.width/2-(garrotecLogo.width*scaleWidth/2f),Screen.height/2-(garrotecLogo.height*scaleWidth/2f),garrotecLogo.width*scaleWidth,garrotecLogo.height*scaleWidth);
		}

		mp.MpUtils.EnablePaymentBroadcast(
			"mp.demo.permissions.PAYMENT_BROADCAST");
		restore();
	}
	
	void Update(){
		loadingTimer += Time.deltaTime;
		// The timer is reset so the load request is not issued again on later frames.
		if(loadingTimer >= 5f){
			loadingTimer = 0;
			sceneManager.loadScreen("Home");
		}
	}
	
	void OnGUI(){
		GUI.depth = 2;
		GUI.DrawTexture(garrotecLogoRect,garrotecLogo);
	}

	private void restore(){
		mp.MessageStatus m = mp.MpUtils.GetNonConsumablePaymentStatus(Upgrade.serviceId,Upgrade.inAppSecret,Upgrade.productName);
		// Only Billed stores 1; any other status writes 0 and clears an earlier unlock.
		if(m == mp.MessageStatus.Billed){
			PlayerPrefs.SetInt("PP_KEY_FULL",1);
		}else{
			PlayerPrefs.SetInt("PP_KEY_FULL",0);
		}
	}
}
