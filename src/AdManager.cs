using UnityEngine;
using GoogleMobileAds.Api;
using System;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideoAd;
    public Benchmark BenchScript;
	private bool rewardBasedEventHandlersSet = false;
    private bool checkedAd;
    public GameObject AdNotLoaded;

    void Start()
    {
       
    }
    public void LoadRewardBasedAd()
    {
		#if UNITY_ANDROID
        string adUnitId = "ANDROID_AD_UNIT_ID";
		#elif UNITY_IPHONE
        string adUnitId = "IOS_AD_UNIT_ID";
		#else
		string adUnitId = "unexpected_platform";
		#endif

        rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        AdRequest request = new AdRequest.Builder()
	   .AddTestDevice("TEST_DEVICE_ID")         
            .Build();

        rewardBasedVideoAd.LoadAd(request,
            adUnitId);
    }

    public void ShowRewardBasedAd()
    {
        if (rewardBasedVideoAd.IsLoaded() && !checkedAd)
        {
            rewardBasedVideoAd.Show();
        }
        else
        {
			Debug.Log ("Dar neuzkrove reklamos");
            LoadRewardBasedAd();
            AdNotLoaded.SetActive(true);
        }
        if (!rewardBasedEventHandlersSet)
        {
                rewardBasedVideoAd.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
                rewardBasedVideoAd.OnAdOpening += HandleRewardBasedVideoOpened;
                rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
                rewardBasedVideoAd.OnAdClosed += HandleRewardBasedVideoClosed;
			rewardBasedEventHandlersSet = true;
        }
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        if (!checkedAd)
        {
            BenchScript.RewardText2.color = Color.white;
            BenchScript.RewardPlayer();
            checkedAd = true;
        }
    }
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {

    }
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{

	}
    public void HandleRewardBasedVideoFailedToLoad(object sender, EventArgs args)
    {
        AdNotLoaded.SetActive(true);
    }
}
