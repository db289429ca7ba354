/*
 * Keeps one persistent object that starts billing and AdMob and routes all ad calls through
 * itself. Start runs Init, and each ad method then forwards to AdmobManager, skipping display when
 * IsAdmobDisabled reports ads are off. Fullscreen ads are throttled by last_time and bannertime.
 * Static events tell listeners when an interstitial opens or closes, or when ads or locations are
 * disabled.
 */
using AdmobAdLib;
using UnityEngine;
public class ManagerGoogle : MonoBehaviour
{
    public delegate void Callback();
     // События для рекламы
    public static event Callback OnAdsDisabled;
    public static event Callback OnAdsDisabledLocations;
    public static event Callback OnInterstitialShown;
    public static event Callback OnInterstitialClosed;

    public static ManagerGoogle Instance;  
    /// <summary>
    /// Time.time of the last interstitial that actually showed. It starts at 0, so the first one
    /// can show only once bannertime (2 seconds) of play has passed.
    /// </summary>
    private float last_time = 0;
    private float bannertime = 2;
    private void Awake()
    {
        // Only the first instance is kept as Instance and survives scene loads; a later one,
        // built when its scene loads again, destroys itself.
        if (!Instance)
        {
            Instance = this;
            GameObject.DontDestroyOnLoad(this);
        }
        else
            Destroy(gameObject);
    }
    private void Start()
    {
        Init();
    }
    
    public void Init()
    {
        BillingManager.Instance.MapSKU();
        BillingManager.Instance.Init();      
        AdmobManager.Instance.Init(true, true);
    }
    public void InitFacebook()
    {
    }

    void FacebookPost()
    {
    }
    public void FacebookButton()
    {
    }
    #region Реклама

    public void LoadInterstitialAd()
    {
        Debug.Log("Иницыализация банера");
        AdmobManager.Instance.LoadBanner(false);
    }

    // Показать полноэкранную реклами
    public bool ShowFullscreenBanner(){

        // Short-circuit order means ShowInterstitial is called only when ads are enabled and the
        // gap has elapsed. Example: last shown at 10.0, a call at 11.5 gives 1.5 < 2 and returns
        // false; a call at 12.0 reaches ShowInterstitial.
        if (!IsAdmobDisabled() && (Time.time - last_time >= bannertime) && AdmobManager.Instance.ShowInterstitial())
        {
            last_time = Time.time;
            // With no subscribers the event is null, so it is checked before being raised.
            if (OnInterstitialShown != null)
                OnInterstitialShown();

            return true;
            
        }
        return false;
    }

    // Вызывается при закрытии полноэкранного банера
    public void OnFullscreenbannerClosed()
    {
        if (OnInterstitialClosed != null)
            OnInterstitialClosed();
    }

    public void HideSmallBanner()
    {
        AdmobManager.Instance.HideBanner();
    }

    public void ShowSmallBanner()
    {
        Debug.Log(" --- >>>  ПОКАЗАТЬ МАЛЕНЬКИЙ БАНЕР  <<<< --- ");
        if (!IsAdmobDisabled())
            AdmobManager.Instance.ShowBanner();
    }
    public void RepositionSmallBanner(AdmobAd.AdLayout layout)
    {
        // Repositions only when the requested layout differs from the banner's current position.
        if (!IsAdmobDisabled() && AdmobManager.Instance.BannerAdPosition != layout)
        {
            AdmobAd.Instance().RepositionBannerAd(layout);
        }
    }
    // Выключить рекламу
    public void DisableAdmob()
    {
        AdmobManager.Instance.DisableAllAds();
        if (OnAdsDisabled != null)
            OnAdsDisabled();
    }


    public void DisableLocations()
    {
        AdmobManager.Instance.DisableLocations();
        if (OnAdsDisabledLocations != null)
            OnAdsDisabledLocations();
    }
    // Проверка, выключена ли реклама
    public bool IsAdmobDisabled()
    {
        return AdmobManager.Instance.isAdvertsDisabled;
    }
    #endregion // Реклама
}
