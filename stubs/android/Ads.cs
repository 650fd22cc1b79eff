// Stand-in for the Google Mobile Ads SDK, which can't be had here: only the members that the app
// calls. No ad is fetched; an ad unit that is empty fails to load, any other loads at once.
namespace Android.Gms.Ads
{
    public class AdRequest : Java.Lang.Object
    {
        public class Builder
        {
            public AdRequest Build() => new();
        }
    }

    public class LoadAdError : Java.Lang.Object
    {
    }

    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new("Banner"), MediumRectangle = new("MediumRectangle");
        readonly string name;

        AdSize(string name) => this.name = name;

        public override string ToString() => name;
    }

    public class AdView : Java.Lang.Object
    {
        public AdView(Android.Content.Context context)
        {
        }

        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }
        /// <summary>The request last loaded, null before any.</summary>
        public AdRequest Request { get; private set; }

        public void LoadAd(AdRequest request) => Request = request;
    }
}

namespace Android.Gms.Ads.Interstitial
{
    public class InterstitialAdLoadCallback : Java.Lang.Object
    {
        public virtual void OnAdLoaded(Java.Lang.Object interstitialAd)
        {
        }

        public virtual void OnAdFailedToLoad(LoadAdError p0)
        {
        }
    }

    public class InterstitialAd : Java.Lang.Object
    {
        /// <summary>Each ad shown, with the activity that showed it, in order.</summary>
        public static readonly List<(InterstitialAd Ad, Android.App.Activity Activity)> Shown = new();

        public static void Load(Android.Content.Context context, string adUnitId, AdRequest request, InterstitialAdLoadCallback callback)
        {
            if (string.IsNullOrEmpty(adUnitId))
                callback.OnAdFailedToLoad(new LoadAdError());
            else
                callback.OnAdLoaded(new InterstitialAd());
        }

        public void Show(Android.App.Activity activity) => Shown.Add((this, activity));
    }
}
