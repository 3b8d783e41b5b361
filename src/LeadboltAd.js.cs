using UnityEngine;

public class LeadboltAd : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

	}

	public virtual void  onModuleFailedEvent ()
	{
		// A failure callback reloads the ad, so repeated failures retry without limit.
		loadDisplayAd();
	}
	public static void  loadDisplayAd ()
	{
		AdController.initAdWithSectionId ("YOUR_LEADBOLT_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache ();
		AdController.loadAd();
	}

	public virtual void Main ()
	{
	}
}
