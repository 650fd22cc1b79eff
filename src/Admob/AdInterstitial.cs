using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;

namespace copaamerica2020.Admob
{
    public class AdInterstitial : IAdInterstitial
    {
		public static InterstitialAd interstitialAd;
		public static bool adLoaded;

		public AdInterstitial()
        {
			adLoaded = false;

			LoadAd();

		}

		private void LoadAd()
        {
			InterstitialAd.Load(Android.App.Application.Context,App.InterstitialAndroidId, new AdRequest.Builder().Build(), new InterstitialCallbackinherit());
		}

		public bool ShowAd()
		{
			if (App.ShowAds && adLoaded)
			{
				interstitialAd.Show(MainActivity.instance);
				// A shown interstitial cannot be shown again, so it is no longer counted as loaded
				// and the next one is requested right away.
				adLoaded = false;
				LoadAd();
				return true;
			}
			return false;
		}
    }

	public class InterstitialCallbackinherit : InterstitialCallback
    {
		public override void OnAdLoaded(InterstitialAd interstitialAd)
		{
			// The ad is stored before adLoaded is set, so ShowAd never sees the flag true with no
			// ad to show.
			AdInterstitial.interstitialAd = interstitialAd;
			base.OnAdLoaded(interstitialAd);
			AdInterstitial.adLoaded = true;
		}
		public override void OnAdFailedToLoad(LoadAdError p0)
		{
			base.OnAdFailedToLoad(p0);
			AdInterstitial.adLoaded = false;
		}
	}
}
