/*
 * Holds three vendor settings that start with built-in defaults, and can replace them from a
 * semicolon-separated text file, keeping defaults for any value the file does not supply.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Belmetra
{
    [Obfuscation(StripAfterObfuscation = false, Exclude = true)]
    public class VendorInfo
    {
        private string _SupportEmailAddress = "support@mycompany.co.uk";
        private string _VendorTag = "belmetra";
        private string _ActionTag = "return";

        public VendorInfo()
        {
            
        }



        public string SupportEmailAddress
        {
            get
            {
                return _SupportEmailAddress;
            }
            set
            {
                _SupportEmailAddress = value;
            }
        }



        public string VendorTag
        {
            get
            {
                return _VendorTag;
            }
            set
            {
                _VendorTag = value;
            }
        }



        public string ActionTag
        {
            get
            {
                return _ActionTag;
            }
            set
            {
                _ActionTag = value;
            }
        }



        public static VendorInfo ReadFromFile(string fn)
        {
            VendorInfo result = new VendorInfo();

            try
            {
                StreamReader sr = File.OpenText(fn);
                string s = sr.ReadToEnd();
                sr.Close();

                string[] vals = s.Split(';');

                // Each value is trimmed and lowercased. Parts after the third are ignored. If the
                // file is missing or has too few parts, the exception is swallowed. Values already
                // assigned stay in place, so a two-part file keeps the default action.
                result.VendorTag = vals[0].Trim().ToLower();
                result.SupportEmailAddress = vals[1].Trim().ToLower();
                result.ActionTag = vals[2].Trim().ToLower();
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
