using UnityEngine;

public class CharboostAdCall : MonoBehaviour {

	// Use this for initialization
	void Start () {
				
								// Runs once per scene load: caches an interstitial at the default
								// location, then asks to show it.
								ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
								ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
						
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
