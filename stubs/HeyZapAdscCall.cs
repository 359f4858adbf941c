// Stand-in for the HeyZap ad service: it shows no ad and logs that one was asked for.
using UnityEngine;

public class HeyZapAdscCall
{
	public static readonly HeyZapAdscCall Instance = new HeyZapAdscCall();

	public void ShowHeyzapInterstitialAd()
	{
		Debug.Log("HeyZap interstitial asked for");
	}
}
