// Stand-in for the AdMob ad service: it shows no ad and logs that one was asked for.
using UnityEngine;

public class AdManager
{
	public static readonly AdManager Instance = new AdManager();

	public void ShowAdMobInterstitial()
	{
		Debug.Log("AdMob interstitial asked for");
	}
}
