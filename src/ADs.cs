using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Persistent singleton that owns the banner, interstitial and rewarded video; survives scene loads
/// so ads are not re-created per level.
/// </summary>
public class ADs : MonoBehaviour
{
    public string adUnitIdAndroidInterstitial;
    public string adUnitIdIosInterstitial;
    public string adUnitIdAndroidBanner;
    public string adUnitIdIosBanner;
    public string adUnitAndroidRewarded;
    public string adUnitIosRewarded;

    InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;

    // Ad References
    public BannerView bannerView;

    private bool rewardBasedEventHandlerSet = false;

    private static ADs _instance;

    /// <summary>
    /// Lazily falls back to a scene search when accessed before Awake has run; may still return
    /// null if no ADs object exists.
    /// </summary>
    public static ADs instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<ADs>();
            }

            return _instance;
        }
    }
    
    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if(this != _instance)
        {
            Destroy(this.gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        RequestInterstitial();
        RequestBanner();
    }

    #region Banners

    public void RequestBanner()
    {
        string adUnitId = Application.platform == RuntimePlatform.IPhonePlayer ? adUnitIdIosBanner : adUnitIdAndroidBanner;
        
        // Each call builds a new banner at the top of the screen and reassigns the field; a retry
        // destroys the failed one first.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleBannerOnFailedToLoad;

        // Load the banner with the request.
        bannerView.LoadAd(request);
    }


    public void HideBanner()
    {
        bannerView.Hide();
    }

    public void ReOpenBanner()
    {
        bannerView.Show();
    }
    #endregion

    #region Rewarded Video
    private void InitializeRewardedVideo()
    {

        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // RewardBasedVideoAd.Instance is a shared object, so handlers are attached once; repeated
        // requests would otherwise fire each callback several times.
        if(!rewardBasedEventHandlerSet)
        {
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedEventHandlerSet = true;
        }
        
  


    }

    public void RequestRewardBasedVideo()
    {
        string adUnitId = Application.platform == RuntimePlatform.IPhonePlayer ? adUnitIosRewarded : adUnitAndroidRewarded;




        InitializeRewardedVideo();

        AdRequest request = new AdRequest.Builder().Build();

        rewardBasedVideo.LoadAd(request, adUnitId);
    }
    #endregion

    #region Interstitials
    public void RequestInterstitial()
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(Application.platform == RuntimePlatform.IPhonePlayer ? adUnitIdIosInterstitial : adUnitIdAndroidInterstitial);
       

        // Called when the ad is opened.
        interstitial.OnAdOpening += HandleOnAdOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleOnAdClosed;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    public void ShowInterstitial()
    {
        // When nothing is loaded, the call only replaces the pending ad with a new load; the ad is
        // not shown until a later call.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            interstitial.Destroy();
            RequestInterstitial();
        }  
    }
    #endregion
    
    public void ShowRewardedVideo()
    {
        if (rewardBasedVideo != null && rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            IOSNative.instance.ActivarAlertIOS("No video");
        }

    }

    #region Ad callback handlers

    /// <summary>
    /// The interstitial is destroyed once it closes, and a fresh one is loaded, keeping one pending
    /// interstitial ready.
    /// </summary>
    private void HandleOnAdOpened(object sender, EventArgs args)
    {
    }

    private void HandleOnAdClosed(object sender, EventArgs args)
    {
        interstitial.Destroy();
        RequestInterstitial();
    }

    private void HandleOnAdFailedToLoad(object sender, EventArgs args)
    {

    }

    private void HandleBannerOnFailedToLoad(object sender, EventArgs args)
    {
        StartCoroutine(IEOnFailedToLoad());
    }

    private void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
       
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        IOSNative.instance.ActivarAlertIOS("Description: " + e.Message);   
       
    }

    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        IOSNative.instance.ActivarAlertIOS("Type: " + args.Type + " Amount: " + args.Amount);
    }

    private void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
       
    }


    /// <summary>
    /// Waits 30 seconds before building a new banner, so a failing network is retried at most twice
    /// a minute.
    /// </summary>
    private IEnumerator IEOnFailedToLoad()
    {
        yield return new WaitForSeconds(30f);
        bannerView.Destroy();
        RequestBanner();
    }

    #endregion

}
