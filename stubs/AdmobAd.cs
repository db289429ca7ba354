// Stand-in for the AdmobAd ad plug-in (not rebuilt here): no ad ever fills, so an interstitial
// is never shown; the banner's shown/hidden state is recorded and printed.
namespace AdmobAdLib
{
    public class AdmobAd
    {
        public enum AdLayout { Top_Centered, Bottom_Centered }

        static AdmobAd instance;
        public static AdmobAd Instance() => instance ??= new AdmobAd();

        public bool BannerVisible { get; private set; }
        public AdLayout BannerLayout { get; private set; }

        public void LoadBannerAd(AdLayout layout, bool visible)
        {
            BannerLayout = layout;
            SetBanner(visible);
        }

        public void ShowBannerAd() => SetBanner(true);
        public void HideBannerAd() => SetBanner(false);
        public void RepositionBannerAd(AdLayout layout) => BannerLayout = layout;

        void SetBanner(bool visible)
        {
            BannerVisible = visible;
            UnityEngine.Debug.Log(visible ? "[ad] banner shown" : "[ad] banner hidden");
        }

        public void LoadInterstitialAd() { }
        public bool IsInterstitialAdReady() => false;
        public void ShowInterstitialAd() { }
    }
}
