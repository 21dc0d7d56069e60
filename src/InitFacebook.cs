/*
 * Forces a fixed fullscreen resolution, lets the app pause instead of running in the background,
 * and initializes the Facebook SDK, reporting app activation once init succeeds.
 */
using UnityEngine;
using Facebook.Unity;

public class InitFacebook : MonoBehaviour {

	public int w;
	public int h;

	// Use this for initialization
	void Start () {
		// Fullscreen at w by h with a 60 Hz refresh rate.
		Screen.SetResolution (w, h, true, 60);
		Application.runInBackground = false;
	}

	void Awake()
	{
		
		
		FB.Init(this.InitCallback);
		
	}
	
	void InitCallback ()
	{
		if (FB.IsInitialized) {
			FB.ActivateApp();
		}
	}
}
