/*
 * Android ILocalize: it reads the UI culture and sets both the formatting and the UI culture, for
 * the calling thread only.
 */
using System.Globalization;

namespace copaamerica2020.Platforms.Android
{
    public class Localize : Localization.ILocalize
    {
        public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
