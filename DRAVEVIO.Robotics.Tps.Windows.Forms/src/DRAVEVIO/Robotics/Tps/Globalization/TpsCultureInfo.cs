using System;
using System.Globalization;

namespace DRAVEVIO.Robotics.Tps.Globalization
{
    public delegate void TpsCultureInfoEventHandler(object sender, TpsCultureInfoEventArgs e);

    public class TpsCultureInfoEventArgs : EventArgs
    {
        private string _fontFamilyName;

        public TpsCultureInfoEventArgs(string fontFamilyName)
        {
            _fontFamilyName = fontFamilyName;
        }

        /// <summary>
        /// Font family of the new language; empty for the default family.
        /// </summary>
        public string FontFamilyName
        {
            get { return _fontFamilyName; }
        }
    }

    /// <summary>
    /// The language the TPS controls are shown in; it starts as the language of the current UI culture.
    /// </summary>
    public static class TpsCultureInfo
    {
        private static string _language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public static event TpsCultureInfoEventHandler Changed;

        /// <summary>
        /// The two-letter language code, e.g. "en" or "zh".
        /// </summary>
        public static string GetLanguage()
        {
            return _language;
        }
    }
}
