using System;
using System.Collections;
using System.Reflection;

namespace Belmetra
{
    /// <summary>
    /// Provides terms for all ressources
    /// </summary>
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public abstract class LanguageProvider
    {
        /// <summary>
        /// 2000 is only the starting capacity; the table grows past it.
        /// </summary>
        public Hashtable _terms = new Hashtable(2000);

        public LanguageProvider()
        {
        }

        /// <summary>
        /// Retrieves the language code associated with this provider
        /// </summary>
        /// <returns>The code</returns>
        public abstract LanguageCode GetLanguageCode();

        /// <summary>
        /// Retrieves the term for the given ressource ID
        /// </summary>
        /// <param name="id">The ressource ID</param>
        /// <returns>The term</returns>
        public string GetString(string id)
        {
            // An unknown id gives null, which GetResourceString treats as missing.
            return (string)_terms[id];
        }

        public void SetTerm(string id, string term)
        {
            try
            {
                // The first term for an id wins, and later calls with the same id are ignored. A
                // null id throws inside the try and is only logged.
                if (_terms.ContainsKey(id))
                {
                    return;
                }

                _terms.Add(id, term);
            }
            catch (Exception e)
            {

                Logger.LogToFile("Setting term failed:", e);
            }
           
        }

        public void SetTerm(string p)
        {
            // The id itself serves as the term.
            this.SetTerm(p, p);
        }
    }
}
