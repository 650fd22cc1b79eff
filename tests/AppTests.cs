/*
 * xUnit tests that start the whole app on the stub device and check the ads switch, preferences,
 * titles, widgets, banners and interstitials. Start puts App's static ads flag and page counter
 * back, clears the stub's interstitial log and lets a test change the device before start-up. It
 * then serves one reply from a local HttpListener while the app is built. The navigation helpers
 * walk the shell's items, so AppShell.OnNavigated runs and counts pages.
 */
using System.Globalization;
using System.Net;
using System.Text;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using copaamerica2020;
using copaamerica2020.Admob;
using Microsoft.Maui.Platform;
using Xunit;

// App keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
    /// <summary>
    /// Starts App as MauiProgram builds it, on a new device, with the ads switch replying `reply`
    /// (no server when null).
    /// </summary>
    static (Shell Shell, IMauiContext Context) Start(string reply = "true!", Action<Stubs.Device> before = null)
    {
        // Each call installs a fresh device, so preferences saved by an earlier Start are gone;
        // the second Start in the time zone test relies on this.
        var device = Stubs.Device.Install();
        // The new activity becomes MainActivity.instance, which the interstitial test compares
        // against.
        new MainActivity();
        // These statics outlive a test, so each start sets them again: ads on and the page count
        // at 1.
        App.ShowAds = true;
        App.AddCounter = 1;
        // Shown is a static list in the stub, cleared so the counts begin at zero.
        InterstitialAd.Shown.Clear();
        // before runs after the resets but before the app is built, so what it sets is what
        // start-up sees.
        before?.Invoke(device);
        // With reply null no listener is started, which is the case where the switch can't be
        // reached. The using disposes the listener when Start returns, so the next Start can bind
        // the same prefix.
        using var server = reply == null ? null : new HttpListener();
        if (server != null)
        {
            server.Prefixes.Add("http://127.0.0.1:8765/");
            server.Start();
            // Started without awaiting, so it answers while CreateMauiApp and CreateWindow run
            // below.
            _ = Reply(server, reply);
        }
        var mauiApp = MauiProgram.CreateMauiApp();
        var context = new MauiContext(mauiApp.Services);
        var window = (Window)mauiApp.Services.GetRequiredService<IApplication>().CreateWindow(new ActivationState(context));
        return ((Shell)window.Page, context);
    }

    static async Task Reply(HttpListener server, string reply)
    {
        // Only the first request is answered, with the reply as its body, e.g. "false!turned off".
        var context = await server.GetContextAsync();
        await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply));
        context.Response.Close();
    }

    /// <summary>
    /// Assumes that each shell item holds one section with one content, whose Content is the page.
    /// </summary>
    static ContentPage[] Pages(Shell shell) =>
        shell.Items.Select(item => (ContentPage)item.Items[0].Items[0].Content).ToArray();

    /// <summary>
    /// The cast holds because a string given as a WebView source becomes a UrlWebViewSource.
    /// </summary>
    static string[] Widgets(ContentPage page) =>
        page.GetVisualTreeDescendants().OfType<WebViewWithLoader>().Select(widget => ((UrlWebViewSource)widget.WebView.Source).Url).ToArray();

    /// <summary>Goes to each page in turn, giving the interstitials shown so far after each.</summary>
    static int[] InterstitialsAfterEachPage(Shell shell) =>
        shell.Items.Select(item => { shell.CurrentItem = item; return InterstitialAd.Shown.Count; }).ToArray();

    [Theory]
    [InlineData("false!turned off", "Android", false)]
    [InlineData("true!", "Android", true)]
    [InlineData("false!", "iOS", false)]
    [InlineData("false!", "WinUI", true)] // no switch to ask
    public void AdsSwitchTurnsAdsOffOnlyWhenItRepliesFalse(string reply, string platform, bool showAds)
    {
        Start(reply, device => device.Platform = DevicePlatform.Create(platform));
        Assert.Equal(showAds, App.ShowAds);
    }

    [Fact]
    public void StartUpGoesOnWithAdsOnWhenTheAdsSwitchCantBeReached()
    {
        // Start turns ads on, then before turns them off, so seeing them on again shows that
        // start-up turned them on without a server.
        var (shell, _) = Start(reply: null, before: _ => App.ShowAds = false);
        Assert.True(App.ShowAds);
        Assert.Equal(3, Pages(shell).Length);
    }

    [Fact]
    public void SavedTimeZoneIsKeptAndMissingPreferencesAreFilledIn()
    {
        var (shell, _) = Start(before: device => device.Set("timezone", "America/Bogota"));
        Assert.Equal("America/Bogota", Preferences.Get("timezone", ""));
        // The index was not saved, so the default is filled in even though a zone was.
        Assert.Equal(App.defaultTimeZoneIndex, Preferences.Get("timezoneindex", 0));
        Assert.Contains("&timezone=America/Bogota&", Widgets(Pages(shell)[0]).Single());

        Start();
        Assert.Equal(App.defaultTimeZone, Preferences.Get("timezone", ""));
    }

    [Theory]
    [InlineData("es", "en-US", "Fixture|Posiciones|Goleadores")]
    [InlineData(null, "en-US", "Fixture|Standings|Top Scorers")] // the device's culture
    public void TitlesAreInTheSavedLanguageElseTheDevicesOne(string saved, string device, string titles)
    {
        // Stands for the device's language when no language is saved.
        CultureInfo.CurrentUICulture = new CultureInfo(device);
        var (shell, _) = Start(before: stub => { if (saved != null) stub.Set("language", saved); });
        Assert.Equal(titles, string.Join("|", Pages(shell).Select(page => page.Title)));
        // Both the pages and the shell's content items must carry the translated titles.
        Assert.Equal(titles, string.Join("|", shell.Items.Select(item => item.Items[0].Items[0].Title)));
    }

    [Fact]
    public void EachPageShowsItsWidgets()
    {
        var (shell, _) = Start();
        var pages = Pages(shell);
        Assert.StartsWith("https://www.fctables.com/copaamerica/iframe/?type=league-scores&", Widgets(pages[0]).Single());
        // The second page has four widgets; e.g. "…&stage=38919&…" gives "38919".
        Assert.Equal(["38919", "38920", "38921", "38922"], Widgets(pages[1]).Select(url => url.Split("&stage=")[1][..5]));
        Assert.StartsWith("https://www.fctables.com/copaamerica/iframe/?type=top-scorers&", Widgets(pages[2]).Single());
        // Each widget's URL must ask for the same height as its WebView's HeightRequest.
        Assert.All(pages.SelectMany(page => page.GetVisualTreeDescendants().OfType<WebViewWithLoader>()),
            widget => Assert.Contains($"&height={widget.WebView.HeightRequest}&", ((UrlWebViewSource)widget.WebView.Source).Url));
    }

    [Fact]
    public void EachBannerAdBecomesAnAdViewOfItsSizeAndAdUnit()
    {
        var (shell, context) = Start();
        // These are the first page's banners in tree order: the medium rectangle, then the banner.
        var adViews = Pages(shell)[0].GetVisualTreeDescendants().OfType<BannerAd>()
            .Select(banner => (AdView)banner.ToHandler(context).PlatformView).ToArray();
        Assert.Equal([AdSize.MediumRectangle, AdSize.Banner], adViews.Select(adView => adView.AdSize));
        Assert.Equal([App.BigBannerAndroidId, App.BannerAndroidId], adViews.Select(adView => adView.AdUnitId));
        Assert.All(adViews, adView => Assert.NotNull(adView.Request));
    }

    [Theory]
    [InlineData("true!", new[] { 0, 1, 1 })]
    [InlineData("false!", new[] { 0, 0, 0 })]
    public void AnInterstitialComesWithTheSecondPageShownWhenAdsAreOn(string reply, int[] shown)
    {
        var (shell, _) = Start(reply);
        Assert.Equal(shown, InterstitialsAfterEachPage(shell));
        // Every ad must have been shown on the activity that Start created.
        Assert.All(InterstitialAd.Shown, ad => Assert.Same(MainActivity.instance, ad.Activity));
    }

    [Fact]
    public void NoInterstitialIsShownWhenTheAdFailsToLoad()
    {
        var (shell, _) = Start();
        var adUnit = App.InterstitialAndroidId;
        try
        {
            // The new AdInterstitial loads with the empty unit, which the stub fails, so ShowAd
            // must return false and no page shows an ad.
            App.InterstitialAndroidId = "";
            new AdInterstitial();
            Assert.False(App.adInterstitial.ShowAd());
            Assert.Equal([0, 0, 0], InterstitialsAfterEachPage(shell));
        }
        finally
        {
            // Restores the unit and builds a new AdInterstitial, so the tests that follow start
            // with a loaded ad again.
            App.InterstitialAndroidId = adUnit;
            new AdInterstitial();
        }
    }
}
