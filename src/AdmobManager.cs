using AdmobAdLib;

/// <summary>
/// The game's ads over the AdmobAd plug-in: a small banner and interstitials, and the two flags
/// that purchases set (ads removed, ship rooms unlocked). The flags are not saved: BillingManager
/// restores them from the store at every start.
/// </summary>
public class AdmobManager
{
    public static AdmobManager Instance = new AdmobManager();

    public bool isAdvertsDisabled;
    public bool isAdvertsDisabled_locations;
    public AdmobAd.AdLayout BannerAdPosition = AdmobAd.AdLayout.Bottom_Centered;

    public void Init(bool loadBanner, bool loadInterstitial)
    {
        if (isAdvertsDisabled)
            return;
        if (loadBanner)
            LoadBanner(false);
        if (loadInterstitial)
            AdmobAd.Instance().LoadInterstitialAd();
    }

    public void LoadBanner(bool visible)
    {
        if (!isAdvertsDisabled)
            AdmobAd.Instance().LoadBannerAd(BannerAdPosition, visible);
    }

    /// <summary>
    /// Shows an interstitial if one has loaded; otherwise asks for the next one and answers false.
    /// </summary>
    public bool ShowInterstitial()
    {
        if (isAdvertsDisabled)
            return false;
        if (!AdmobAd.Instance().IsInterstitialAdReady())
        {
            AdmobAd.Instance().LoadInterstitialAd();
            return false;
        }
        AdmobAd.Instance().ShowInterstitialAd();
        return true;
    }

    public void ShowBanner()
    {
        if (!isAdvertsDisabled)
            AdmobAd.Instance().ShowBannerAd();
    }

    public void HideBanner()
    {
        AdmobAd.Instance().HideBannerAd();
    }

    public void DisableAllAds()
    {
        isAdvertsDisabled = true;
        HideBanner();
    }

    public void DisableLocations()
    {
        isAdvertsDisabled_locations = true;
    }
}
