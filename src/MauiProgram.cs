/*
 * Builds the MAUI app with App as its application and BannerAdHandler rendering each BannerAd.
 */
namespace copaamerica2020;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>()
            .ConfigureMauiHandlers(handlers => handlers.AddHandler<Admob.BannerAd, Admob.BannerAdHandler>());
        return builder.Build();
    }
}
