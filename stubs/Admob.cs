// Stand-in for the ad plug-in (an ad service, not rebuilt): the component on the object named admob that
// takes the scripts' RequestInterstitial and ShowInterstitial messages and prints a line for each.
using UnityEngine;

public class Admob : MonoBehaviour
{
	bool loaded;

	void RequestInterstitial()
	{
		loaded = true;
		Engine.Print("ad: interstitial requested");
	}

	void ShowInterstitial()
	{
		Engine.Print(loaded ? "ad: interstitial shown" : "ad: no interstitial loaded");
		loaded = false;
	}
}
