/*
 * Builds the native Android AdView behind each BannerAd, picking its format and ad unit from the
 * AdSize text, and requests an ad as soon as the view exists.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Handlers;
using Android.Gms.Ads;
using Microsoft.Maui.Layouts;
using Java.Lang;
using Android.App;
using Microsoft.Maui.Devices;
using Android.Content;
using Android.Gms.Ads.Interstitial;
using Console = System.Console;
using Environment = System.Environment;
using Microsoft.Maui.Platform;
using copaamerica2020.Platforms.Android;

namespace copaamerica2020.Admob
{
    /// <summary>
    /// Shows a BannerAd as an AdView of the size it names, with the ad unit of that size.
    /// </summary>
    public class BannerAdHandler : ViewHandler<BannerAd, AdView>
    {
        /// <summary>
        /// The shared ViewMapper has no entry for AdSize, so the size is read only once, when the
        /// platform view is created.
        /// </summary>
        public BannerAdHandler()
            : base(ViewMapper)
        {
        }

        protected override AdView CreatePlatformView()
        {
            // Only the exact text "MediumRectangle" gives the larger format; null, empty or any
            // other value yields the standard banner with its own unit id.
            bool big = VirtualView.AdSize == "MediumRectangle";
            var adView = new AdView(Android.App.Application.Context)
            {
                AdSize = big ? AdSize.MediumRectangle : AdSize.Banner,
                AdUnitId = big ? App.BigBannerAndroidId : App.BannerAndroidId
            };
            adView.LoadAd(new AdRequest.Builder().Build());
            return adView;
        }
    }
}
