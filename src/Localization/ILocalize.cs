/*
 * Contract for reading the current culture and setting the app's locale.
 */
using System.Globalization;

namespace copaamerica2020.Localization
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
