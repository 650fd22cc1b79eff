/*
 * Builds a top-scorers widget URL using the app's theme colors and shows it in the Scorers web
 * view.
 */
using Microsoft.Maui.Controls;

namespace copaamerica2020.Pages;

public partial class ScorersPage : ContentPage
{
	public ScorersPage()
	{
		InitializeComponent();

        // Unlike the round page, the timezone here is fixed in the URL instead of read from
        // preferences.
        string urlScorers = "https://www.fctables.com/copaamerica/iframe/?type=top-scorers&lang_id=4&country=7&stage=38919&team=&timezone=America/Argentina/Buenos_Aires&time=24&limit=10&ppo=1&pte=1&pgo=1&pma=1&pas=1&ppe=0&width=320&height=452&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=FFFFFF&thc=000000&bc=" + App.PrimaryColor + "&hob=" + App.SecondaryColor + "&hobc=" + App.PrimaryColor + "&lc=333333&sh=1&hfb=1&hbc=" + App.PrimaryColor + "&hfc=FFFFFF";
        // The 452 height passed here matches height=452 in the URL.
        Scorers.SetWebView(urlScorers, App.WebViewWidth, 452);
    }
}
