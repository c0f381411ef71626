/*
 * Stores a boolean result and the time of the last check, and saves or loads them as a binary file
 * through BinaryFormatter with SettingsTypeBinder. Both file methods catch every exception and
 * report failure only through their return value.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Belmetra.License
{
#pragma warning disable
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    internal sealed class LicenseCache
    {
        /// <summary>
        /// A new cache holds false, with DateTime.MinValue as its check time.
        /// </summary>
        internal bool _lastResult = false;

        internal DateTime _lastTimeCheck = DateTime.MinValue;

        public LicenseCache()
        {
        }

        #region LOADING/SAVING

        /// <summary>
        /// Returns null when the file is missing, cannot be deserialized or holds another type, so
        /// callers must handle null.
        /// </summary>
        internal static LicenseCache LoadFromFileBIN(string path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();

                using (Stream stream = new FileStream(path, FileMode.Open))
                {
                    Object obj = formatter.Deserialize(stream);
                    LicenseCache ld = (LicenseCache)obj;

                    stream.Close();

                    return ld;
                }
            }
            catch (Exception e)
            {
                Logger.LogToFile("LA not loaded:" + e.Message);
            }

            return null;
        }

     


        /// <summary>
        /// Overwrites any existing file, and returns false instead of throwing when writing fails.
        /// </summary>
        internal bool SaveToFileBIN(string path)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new SettingsTypeBinder();

                using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    formatter.Serialize(stream, this);
                }

                return true;
            }
            catch (Exception e)
            {
                Logger.LogToFile("LA save", e);
            }

            return false;
        }
        #endregion
    }
}
