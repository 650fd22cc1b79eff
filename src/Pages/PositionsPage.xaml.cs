/*
 * Shows four group standings tables from an external table widget, one in each of the
 * XAML-declared views GroupA to GroupD. Each table is addressed by a URL whose header and
 * highlight colors come from App.PrimaryColor and App.SecondaryColor. Each URL is passed to
 * SetWebView with App.WebViewWidth and a fixed height of 147.
 */
namespace copaamerica2020.Pages;

public partial class PositionsPage : ContentPage
{
    public PositionsPage()
    {
        // Must run before the group lines, because the XAML loader assigns GroupA to GroupD here
        // and they are null until it does.
        InitializeComponent();

        // The four URLs are identical except for the stage value, which picks the group; the App
        // colors are inserted into the query text exactly as they are.
        string iframeGroupA = $"https://www.fctables.com/copaamerica/iframe/?type=table&lang_id=4&country=7&template=7&stage=38919&team=180165&timezone=America/New_York&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&scoreb={App.PrimaryColor}&scorefc=FFFFFF&sgdcoreb={App.PrimaryColor}&ths=1&thb=1&thba=FFFFFF&thc=000000&bc={App.PrimaryColor}&hob={App.SecondaryColor}&hobc={App.PrimaryColor}&lc=333333&sh=1&hfb=1&hbc={App.PrimaryColor}&hfc=FFFFFF";
        // The 147 passed here matches height=147 inside the URL, so change both together.
        GroupA.SetWebView(iframeGroupA, App.WebViewWidth, 147);

        string iframeGroupB = $"https://www.fctables.com/copaamerica/iframe/?type=table&lang_id=4&country=7&template=7&stage=38920&team=180165&timezone=America/New_York&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&scoreb={App.PrimaryColor}&scorefc=FFFFFF&sgdcoreb={App.PrimaryColor}&ths=1&thb=1&thba=FFFFFF&thc=000000&bc={App.PrimaryColor}&hob={App.SecondaryColor}&hobc={App.PrimaryColor}&lc=333333&sh=1&hfb=1&hbc={App.PrimaryColor}&hfc=FFFFFF";
        GroupB.SetWebView(iframeGroupB, App.WebViewWidth, 147);

        string iframeGroupC = $"https://www.fctables.com/copaamerica/iframe/?type=table&lang_id=4&country=7&template=7&stage=38921&team=180165&timezone=America/New_York&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&scoreb={App.PrimaryColor}&scorefc=FFFFFF&sgdcoreb={App.PrimaryColor}&ths=1&thb=1&thba=FFFFFF&thc=000000&bc={App.PrimaryColor}&hob={App.SecondaryColor}&hobc={App.PrimaryColor}&lc=333333&sh=1&hfb=1&hbc={App.PrimaryColor}&hfc=FFFFFF";
        GroupC.SetWebView(iframeGroupC, App.WebViewWidth, 147);

        string iframeGroupD = $"https://www.fctables.com/copaamerica/iframe/?type=table&lang_id=4&country=7&template=7&stage=38922&team=180165&timezone=America/New_York&time=24&po=1&ma=1&wi=1&dr=1&los=1&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=ffffff&fc=333333&logo=0&tlink=0&scoreb={App.PrimaryColor}&scorefc=FFFFFF&sgdcoreb={App.PrimaryColor}&ths=1&thb=1&thba=FFFFFF&thc=000000&bc={App.PrimaryColor}&hob={App.SecondaryColor}&hobc={App.PrimaryColor}&lc=333333&sh=1&hfb=1&hbc={App.PrimaryColor}&hfc=FFFFFF";
        // Same pattern as groups A to C, so a new group needs another view plus a URL with its own
        // stage value.
        GroupD.SetWebView(iframeGroupD, App.WebViewWidth, 147);
    }
}
