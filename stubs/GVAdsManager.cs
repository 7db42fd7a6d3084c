// Stand-in for the GVAdsManager ad service: it shows no ad. It logs each request, and every rewarded
// video counts as watched to its end.
using System;
using UnityEngine;

public class GVAdsManager : MonoBehaviour
{
	public static GVAdsManager instance;

	void Awake()
	{
		instance = this;
	}

	public void ShowInterstitial()
	{
		Debug.Log("Ad: interstitial shown");
	}

	public void ShowRewardedVideo(Action<string, string> onVideoEnded)
	{
		Debug.Log("Ad: rewarded video shown");
		onVideoEnded("Finished", "RewardedVideo");
	}
}
