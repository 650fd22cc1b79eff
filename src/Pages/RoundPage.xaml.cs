/*
 * Builds a league-scores widget URL from the app colors and the stored timezone, then shows it in
 * the Fixture web view at 400 pixels high.
 */
namespace copaamerica2020.Pages;

public partial class RoundPage : ContentPage
{
	public RoundPage()
	{
		InitializeComponent();

        // The timezone falls back to App.defaultTimeZone when no preference has been saved.
        string urlRound = "https://www.fctables.com/copaamerica/iframe/?type=league-scores&lang_id=4&country=7&29691=27111&stage=38919&team=180165&timezone=" + Preferences.Get("timezone", App.defaultTimeZone) + "&time=24&width=320&height=400&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&scoreb=" + App.PrimaryColor + "&scorefc=FFFFFF&sgdcoreb=" + App.PrimaryColor + "&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=" + App.PrimaryColor + "&hob=" + App.SecondaryColor + "&hobc=" + App.PrimaryColor + "&lc=333333&sh=1&hfb=1&hbc=" + App.PrimaryColor + "&hfc=FFFFFF";
        Fixture.SetWebView(urlRound, App.WebViewWidth, 400);
    }
}
