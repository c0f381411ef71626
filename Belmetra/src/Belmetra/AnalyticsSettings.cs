/*
 * Holds three display flags that start true, exposes them as read-write properties, and duplicates
 * them through Copy.
 */
namespace Belmetra
{
    [System.Serializable, System.Reflection.Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class AnalyticsSettings
    {
        bool _ShowText = true;
        bool _ShowGraphics = true;
        bool _RemoveEmptyStatItems = true;

        public AnalyticsSettings()
        {
        }

        public bool ShowText
        {
            get { return _ShowText; }
            set { _ShowText = value; }
        }

        public bool ShowGraphics
        {
            get { return _ShowGraphics; }
            set { _ShowGraphics = value; }
        }

        public bool RemoveEmptyStatItems
        {
            get { return _RemoveEmptyStatItems; }
            set { _RemoveEmptyStatItems = value; }
        }

        /// <summary>
        /// Builds a new instance and sets its three fields directly from this one, so later changes
        /// to either object leave the other's flags unchanged.
        /// </summary>
        public AnalyticsSettings Copy()
        {
            AnalyticsSettings Settings = new AnalyticsSettings();
            Settings._RemoveEmptyStatItems = this._RemoveEmptyStatItems;
            Settings._ShowGraphics = this._ShowGraphics;
            Settings._ShowText = this._ShowText;

            return Settings;
        }
    }
}
