/*
 * Chooses and holds the process-wide language provider in a public static field, and resolves
 * resource IDs to text. GetResourceString tries the current provider, then a fresh English
 * provider, and finally returns the ID itself, so an unknown ID comes back unchanged.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Handles language issues.
    /// </summary>
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public class LanguageService
    {
        public static LanguageProvider _currentLanguageProvider = null;

        /// <summary>
        /// default constructor
        /// </summary>
        public LanguageService()
        {
        }
            
        /// <summary>
        /// Matches only the lowercase prefixes "fr" and "de". For example, "de-AT" gives Deutsch,
        /// while "DE" or an empty string gives English; a null ID throws.
        /// </summary>
        public static LanguageCode GetLanguageCode(string languageID)
        {
            if (languageID.StartsWith("fr"))
            {
                return LanguageCode.French;
            }
            else
            {
                if (languageID.StartsWith("de"))
                {
                    return LanguageCode.Deutsch;
                }
                else
                {
                    return LanguageCode.English;
                }

            }

        }

        public static void InitLanguageProvider(LanguageCode code)
        {
            if (code == LanguageCode.Deutsch)
            {
               _currentLanguageProvider = new LanguageProviderGerman();
            }
            else
            {
                if (code == LanguageCode.French)
                {
                    _currentLanguageProvider = new LanguageProviderEnglish();
                }
                else
                {
                    _currentLanguageProvider = new LanguageProviderEnglish();
                }
            }

        }

        /// <summary>
        /// LanguageCode.System means no provider has been set yet, either by InitLanguageProvider
        /// or by a first GetResourceString call.
        /// </summary>
        public static LanguageCode GetLanguage()
        {
            if (_currentLanguageProvider == null)
            {
                return LanguageCode.System;
            }

            return _currentLanguageProvider.GetLanguageCode();
        }

        /// <summary>
        /// Creates the English provider on first use when none was set. A null or empty result, or
        /// an exception, falls through to the next source. For an ID unknown to both providers,
        /// such as "Foo", the call returns "Foo"; a null ID throws in both lookups and null is
        /// returned.
        /// </summary>
        public static string GetResourceString(string id)
        {
            if (_currentLanguageProvider == null)
            {
                _currentLanguageProvider = new LanguageProviderEnglish();
            }

            string ret;

            try
            {
                ret = _currentLanguageProvider.GetString(id);

                if (ret != string.Empty && ret != null)
                {
                    return ret;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // A new English provider, with its own term table, is built for every fallback
                // lookup.
                ret = new LanguageProviderEnglish().GetString(id);

                if (ret != string.Empty && ret != null)
                {
                    return ret;
                }
            }
            catch (Exception)
            {
            }

            return id;
            
        }

    }
}
