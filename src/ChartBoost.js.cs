using UnityEngine;

public class ChartBoost : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
		Chartboost.CBBinding.init ("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
		// This shows an ad at scene start and again on every Escape or back key release.
		Chartboost.CBBinding.showInterstitial("Default");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape))
			Chartboost.CBBinding.showInterstitial ("Default");
	}

	public virtual void Main ()
	{
	}
}
