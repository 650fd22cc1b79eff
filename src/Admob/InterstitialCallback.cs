using Android.Gms.Ads.Interstitial;

namespace copaamerica2020.Admob
{
    /// <summary>
    /// Hands the loaded ad on as an InterstitialAd, as the binding gives it as a plain Java object.
    /// </summary>
    public abstract class InterstitialCallback : InterstitialAdLoadCallback
    {
        public virtual void OnAdLoaded(InterstitialAd interstitialAd)
        {
        }

        public override void OnAdLoaded(Java.Lang.Object interstitialAd)
        {
            base.OnAdLoaded(interstitialAd);
            OnAdLoaded((InterstitialAd)interstitialAd);
        }
    }
}
