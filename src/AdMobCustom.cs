/*
 * Loads one AdMob interstitial at a time and shows it either at once, if one is ready, or as soon
 * as the running load finishes. ShowInterstitial shows a loaded ad, or else sets a request flag
 * that the OnAdLoaded handler checks; HideInterstitial clears that flag so a late load is kept
 * rather than shown. Awake publishes the component through a static field and keeps it across
 * scene loads, and Start begins the first load.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AdMobCustom : MonoBehaviour
{
    InterstitialAd admobInterstitial;
    string admobInterstitialIDs = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

    [HideInInspector] public bool showAdmobInterstitial;

    bool loadAndShowAdmobInsterstitial;
    bool admobInterstitialLoaded;
    bool admobInterstitialLoading;

    /// <summary>
    /// Each Awake overwrites this, so the component that woke most recently is the one reached
    /// here.
    /// </summary>
    public static AdMobCustom instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        LoadAdmobIntertitialAd();
    }

    public void LoadAdmobIntertitialAd()
    {
        // While a load is running, later calls return here without creating another ad.
        if (admobInterstitialLoading)
        {
            return;
        }

        admobInterstitialLoading = true;
        // Create an interstitial.
        admobInterstitial = new InterstitialAd(admobInterstitialIDs);

        //create and load your request.
        AdRequest request = new AdRequest.Builder().Build();
        admobInterstitial.LoadAd(request);

        // When the load completes, a pending show request uses the ad at once; otherwise the ad is
        // marked ready for a later ShowInterstitial.
        admobInterstitial.OnAdLoaded += (sender, args) =>
        {
            admobInterstitialLoading = false;
            if (showAdmobInterstitial)
            {
                showAdmobInterstitial = false;
                admobInterstitialLoaded = false;
                admobInterstitial.Show();
            }
            else
            {
                admobInterstitialLoaded = true;
            }
        };
    }

    public void ShowInterstitial()
    {
        if (admobInterstitialLoaded)
        {
            showAdmobInterstitial = false;
            // Clearing the ready flag stops the same ad from being shown twice.
            admobInterstitialLoaded = false;
            admobInterstitial.Show();
        }
        else
        {
            showAdmobInterstitial = true;
        }
    }

    public void HideInterstitial()
    {
        showAdmobInterstitial = false;
    }
}
