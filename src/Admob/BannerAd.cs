/*
 * Cross-platform placeholder for a banner ad that holds the requested size as a bindable string,
 * which BannerAdHandler reads to build the native ad view.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Android.Gms.Ads;
using Java.Lang;

namespace copaamerica2020.Admob
{
    public class BannerAd : ContentView
    {
        public static readonly BindableProperty AdSizeProperty =
    BindableProperty.Create(nameof(AdSize), typeof(string), typeof(BannerAd), default(string));

        public string AdSize
        {
            get => (string)GetValue(AdSizeProperty);
            set => SetValue(AdSizeProperty, value);
        }

        public BannerAd()
        {
            // App.ShowAds is read only once, when the view is constructed.
            this.IsVisible = App.ShowAds;
        }

    }
}
