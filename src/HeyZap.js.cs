using UnityEngine;

public class HeyZap : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
		// An empty tag shows the default interstitial right after start.
		HZInterstitialAd.show("");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}

	public virtual void Main ()
	{
	}
}
