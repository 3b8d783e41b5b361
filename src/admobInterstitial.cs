/*
 * Creates an Android Java plugin object on Awake and asks it to load an interstitial with the
 * static unit id. Update then polls the plugin each frame and shows the ad once.
 */
using UnityEngine;




[System.Serializable]
public class AdmobInterstitial : MonoBehaviour {
		
	/// Admob Ad Unit ID
	public static string InterUnit_Id = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	private static AdmobInterstitial s_Controller = null;
	private static AndroidJavaObject jo = null;
	private static int iTime;
	
	public bool bol_;
	
	
	public AdmobInterstitial()
	{
		bol_ = true;
	}
	
	void Awake()
	{
		s_Controller = this;
	    jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads",InterUnit_Id);
	}
	
	void Update()
	{
		// bol_ starts true and is cleared on the first show, so a loaded ad is displayed only once
		// per instance.
		if(jo.Call<bool>("isInterstitialLoaded") && bol_)//SHOW INTERSTITIAL
		{
			bol_ = false;
			jo.Call("displayInterstitial"); 
			
		}
		
		
	}
	
	
}
