/*
 * Sets up app-wide shared state in static fields, then the constructor decides whether ads are
 * shown, seeds stored preferences and picks the UI culture before creating the shell. It first
 * fetches a platform-specific remote flag. It then writes default time zone values only where
 * Preferences lacks them, registers the interstitial ad and localization services, and applies a
 * stored or native culture. ShowAds and adInterstitial are set before MainPage is assigned.
 */
using copaamerica2020.Platforms.Android;
using DependencyService = Microsoft.Maui.Controls.DependencyService; // Specify which DependencyService to use

namespace copaamerica2020;

public partial class App : Application
{
        public static int WebViewWidth = 320;

        public static int AddCounter = 1;
        public static int PagesLoadedTillShowAdd = 2;

        //Add Codes
        public static bool ShowAds = true;

        public static String BannerAndroidId = "YOUR_BANNER_ANDROID_AD_UNIT_ID";
        public static String BigBannerAndroidId = "YOUR_BIG_BANNER_ANDROID_AD_UNIT_ID";
        public static String InterstitialAndroidId = "YOUR_INTERSTITIAL_ANDROID_AD_UNIT_ID";
        public static String BanneriOSId = "YOUR_BANNER_IOS_AD_UNIT_ID";
        public static String BigBanneriOSId = "YOUR_BIG_BANNER_IOS_AD_UNIT_ID";
        public static String InterstitialiOSId = "YOUR_INTERSTITIAL_IOS_AD_UNIT_ID";

        public static String defaultTimeZone = "America/Argentina/Buenos_Aires";
        public static int defaultTimeZoneIndex = 129;

        //Theme
        public static String PrimaryColor = "0e739e";
        public static String SecondaryColor = "9ec7d8";
        public static String BackgroundColor = "e3e3e3";

    public static Admob.IAdInterstitial adInterstitial;

    public static int ScreenWidth { get; set; }

    public App()
	{
        InitializeComponent();

        // On platforms other than iOS and Android the URL stays empty, so the request is skipped
        // and ShowAds keeps its initial true.
        String url = "";
        if(DeviceInfo.Platform == DevicePlatform.iOS)
        {
            url = Localization.AppResources.iOSShowAdsUrl;
        } else if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            url = Localization.AppResources.AndroidShowAdsUrl;
        }

        if (!url.Equals(""))
        {
            HttpClient httpClient = new();
            var response = httpClient.GetStringAsync(url).ContinueWith(i =>
            {
                return i.IsCompletedSuccessfully ? i.Result : "";
            });

            // Blocks startup until the response arrives and only the text before the first '!' is
            // used; a failed request reads as an empty reply, so ads stay on.
            String result = response.Result.Split('!')[0];
            // Only the exact text "false" turns ads off. For example, a reply of "false!x" splits
            // to "false" and disables ads, while "False" or an empty reply leaves them on.
            if (result.Equals("false"))
            {
                ShowAds = false;
            }
            else
            {
                ShowAds = true;
            }
        }

        // Defaults are written only when the key is absent, so a value already saved by the user
        // survives restarts.
        if (!Preferences.ContainsKey("timezone"))
        {
            Preferences.Set("timezone", defaultTimeZone);
        }

        if (!Preferences.ContainsKey("timezoneindex"))
        {
            Preferences.Set("timezoneindex", defaultTimeZoneIndex);
        }

        DependencyService.Register<Admob.IAdInterstitial, Admob.AdInterstitial>();
        // GlobalInstance hands back one shared instance, which is kept in the static field so the
        // same interstitial object is reused.
        adInterstitial = DependencyService.Get<Admob.IAdInterstitial>(DependencyFetchTarget.GlobalInstance);

        DependencyService.Register<Localization.ILocalize, Platforms.Android.Localize>();
        if (DeviceInfo.Platform == DevicePlatform.iOS || DeviceInfo.Platform == DevicePlatform.Android)
        {
            System.Globalization.CultureInfo ci;
            // A saved language overrides the device culture. The "en" fallback is not reached
            // here, since the key was just checked.
            if (Preferences.ContainsKey("language"))
            {
                ci = new System.Globalization.CultureInfo(Preferences.Get("language", "en"));
            } else
            {
                // iOS and android will use native language and culture, as no value stored in Preferences
                ci = DependencyService.Get<Localization.ILocalize>().GetCurrentCultureInfo();
                
            }
            // The resource culture is set before AppShell is created, so strings loaded after this
            // use that culture. The same culture is then passed to the platform service.
            Localization.AppResources.Culture = ci;
            DependencyService.Get<Localization.ILocalize>().SetLocale(ci);
        }

		MainPage = new AppShell();
    }

    protected override async void OnStart()
    {
    }

    protected override void OnSleep()
    {
    }

    protected override void OnResume()
    {
    }
}
