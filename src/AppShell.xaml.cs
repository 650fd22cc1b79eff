namespace copaamerica2020;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Counts each page shown in App.AddCounter; the PagesLoadedTillShowAdd-th asks for an
    /// interstitial, and the count starts again once one was shown.
    /// </summary>
    protected override void OnNavigated(ShellNavigatedEventArgs args)
    {
        base.OnNavigated(args);
        if (App.AddCounter >= App.PagesLoadedTillShowAdd && App.adInterstitial.ShowAd())
            App.AddCounter = 1;
        else
            App.AddCounter++;
    }
}
