using UnityEngine;

/// <summary>
/// Calls a shareApp method on the current Android activity; works only on Android builds that
/// provide that method.
/// </summary>
public class ShareVia : MonoBehaviour {

	void OnMouseUp(){
		AndroidJavaClass jclass=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		//This class handles the interaction with Native UI and Java plugins. Java plugins should use this to communicate with Unity engine.
		AndroidJavaObject jobject=jclass.GetStatic<AndroidJavaObject>("currentActivity");
		jobject.Call("shareApp","Rupi","Rupi opo wae","Share to");
	}
	
}
