using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Handlers;
using Android.Gms.Ads;
using Microsoft.Maui.Layouts;
using Java.Lang;
using Android.Gms.Ads.RewardedInterstitial;
using Android.Widget;
using Android.App;
using static Android.Graphics.ColorSpace;
using Microsoft.Maui.Devices;
using Android.Content;
using Android.Gms.Common;
using Android.Util;
using Android.Gms.Ads.Interstitial;
using Console = System.Console;
using Environment = System.Environment;
using Android.Graphics;
using Xamarin.Google.Crypto.Tink.Signature;
using Google.Android.Material.AppBar;
using Microsoft.Maui.Platform;
using _Microsoft.Android.Resource.Designer;
using copaamerica2020.Platforms.Android;
using Android.Graphics.Drawables;
using Xamarin.Google.Crypto.Tink;

namespace copaamerica2020.Admob
{
    /// <summary>
    /// Has no state or members besides an empty constructor, so creating one has no effect.
    /// </summary>
    public class BannerAdHandler
    {
        public BannerAdHandler()
        {
        }
    }
}
