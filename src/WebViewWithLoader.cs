namespace copaamerica2020;

/// <summary>A WebView with a loading indicator that shows until the page has loaded.</summary>
public class WebViewWithLoader : Grid
{
    public WebView WebView { get; } = new();
    public ActivityIndicator Loader { get; } = new() { IsRunning = true };

    public WebViewWithLoader()
    {
        WebView.Navigated += (sender, e) => Loader.IsRunning = Loader.IsVisible = false;
        Children.Add(WebView);
        Children.Add(Loader);
    }

    public void SetWebView(string url, int width, int height)
    {
        WebView.WidthRequest = width;
        WebView.HeightRequest = height;
        WebView.Source = url;
    }
}
