/*
 * Contract for an interstitial ad whose ShowAd reports whether it showed one.
 */
namespace copaamerica2020.Admob
{
    public interface IAdInterstitial
    {
        bool ShowAd();
    }
}
