// Does the host's part, as Android and MAUI's Android host would, and prints what the screen would
// show. Arguments: the saved language and time zone, e.g. `es America/Bogota`.
using copaamerica2020;
using copaamerica2020.Admob;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Microsoft.Maui.Platform;

// Preferences answers from the installed in-memory device, so this must run before the
// Preferences.Set calls below.
Stubs.Device.Install();
if (args.Length > 0) Preferences.Set("language", args[0]);
if (args.Length > 1) Preferences.Set("timezone", args[1]);
// The new activity becomes MainActivity.instance before the app is built.
new MainActivity();

var mauiApp = MauiProgram.CreateMauiApp();
var app = mauiApp.Services.GetRequiredService<IApplication>();
var context = new MauiContext(mauiApp.Services);
var window = (Window)app.CreateWindow(new ActivationState(context));
var shell = (Shell)window.Page;
Console.WriteLine($"ads: {(App.ShowAds ? "on" : "off")}");

foreach (var item in shell.Items)
{
    // The count taken before navigating, so only the interstitials this navigation brings are
    // printed below.
    int shown = InterstitialAd.Shown.Count;
    // Setting CurrentItem navigates, which runs AppShell.OnNavigated and so may show an
    // interstitial.
    shell.CurrentItem = item;
    var page = shell.CurrentPage;
    Console.WriteLine($"page: {page.Title}");
    foreach (var element in page.GetVisualTreeDescendants())
    {
        if (element is WebViewWithLoader widget)
            Console.WriteLine($"  widget {widget.WebView.WidthRequest}x{widget.WebView.HeightRequest}: {((UrlWebViewSource)widget.WebView.Source).Url}");
        else if (element is BannerAd banner)
        {
            // ToHandler creates the BannerAdHandler registered in MauiProgram, and its platform
            // view is the stub AdView.
            var adView = (AdView)banner.ToHandler(context).PlatformView;
            // A non-null Request means the handler called LoadAd.
            Console.WriteLine($"  banner {banner.AdSize}, {(banner.IsVisible ? "visible" : "hidden")}: AdView {adView.AdSize} of {adView.AdUnitId}{(adView.Request != null ? ", request loaded" : "")}");
        }
    }
    foreach (var (_, activity) in InterstitialAd.Shown.Skip(shown))
        Console.WriteLine($"  interstitial shown on {activity.GetType().Name}");
}
