/*
 * Defines the XML-serializable settings types: a wrapper for one location string, and service
 * settings whose index locations are kept in a list and exposed as a string array.
 */
using System;
using System.Web;
using System.Collections;
using System.Xml.Serialization;
namespace Belmetra
{
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    [XmlRoot("IndexLocation"), Serializable()]
    public class IndexLocation
    {
        string _Location = string.Empty;
        public IndexLocation()
        { }

        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
    };

    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    [XmlRoot("BelmetraServiceSettings"), Serializable()]
    public class ServiceSettings
    {
        internal ArrayList _IndexLocations = new ArrayList();

        public ServiceSettings()
        { }

        public string[] IndexLocations
        {
            get
            {
                if (_IndexLocations == null)
                    return null;

                // ToArray builds a new array, so edits to the returned array do not change the
                // stored list.
                return (string[])_IndexLocations.ToArray(typeof(string));
            }

            set
            {
                if (_IndexLocations == null)
                    _IndexLocations = new ArrayList();

                // Clearing first makes the setter replace the locations instead of appending; a
                // null value makes AddRange throw.
                _IndexLocations.Clear();
                _IndexLocations.AddRange(value);
            }
        }

    };
};
