/*
 * XAML markup extension for localized text: ContentProperty lets the key be given without naming
 * Text, and the untyped ProvideValue forwards to the typed one.
 */
namespace copaamerica2020.Localization
{
    /// <summary>The AppResources string named by Text, in AppResources.Culture.</summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<string>
    {
        public string Text { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider) =>
            AppResources.ResourceManager.GetString(Text, AppResources.Culture);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
