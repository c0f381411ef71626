/*
 * Serializable holder for a user, a key, a start date, a build string and a buy date, each
 * reachable both as a property and through Get and Set methods. Strings default to empty and dates
 * to DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Belmetra
{
    [Serializable]
    public sealed class LicenseDetails23
    {
        /// <summary>
        /// Serialization stores these private fields by name. Renaming one changes the stored form,
        /// while property and method names do not affect it.
        /// </summary>
        private string _user = string.Empty;
        private string _key = string.Empty;
        private DateTime _start = DateTime.MinValue;
        private string _BuildAtBuyTime = string.Empty;
        private DateTime _BuyDate = DateTime.MinValue;

        // The property form RS23 uses; the same fields as the Get/Set methods below.
        public string User { get { return _user; } set { _user = value; } }
        public string Key { get { return _key; } set { _key = value; } }
        public DateTime Start { get { return _start; } set { _start = value; } }
        public string BuildAtBuyTime { get { return _BuildAtBuyTime; } set { _BuildAtBuyTime = value; } }
        public DateTime BuyDate { get { return _BuyDate; } set { _BuyDate = value; } }
        
        /// <summary>
        /// Only the start date is taken from the argument; every other value keeps its default.
        /// </summary>
        public LicenseDetails23(DateTime infoUpateTime)
        {
            SetStartDate(infoUpateTime);
        }

        public LicenseDetails23()
        {
        }

        public string GetUser()
        {
            return _user;
        }

        public void SetUser(string value)
        {
            _user = value;
        }

        public string GetKey()
        {
            return _key;
        }

        public void SetKey(string value)
        {
            _key = value;
        }

        public DateTime GetStartDate()
        {
            return _start;
        }

        public void SetStartDate(DateTime value)
        {
            _start = value;
        }

        public string GetBuildAtBuyTime()
        {
            return _BuildAtBuyTime;
        }

        public void SetBuildAtBuyTime(string value)
        {
            _BuildAtBuyTime = value;
        }

        public DateTime GetBuyDate()
        {
            return _BuyDate;
        }

        public void SetBuyDate(DateTime value)
        {
            _BuyDate = value;
        }

        /// <summary>
        /// Produces the same state as the parameterless constructor, since the start date already
        /// defaults to DateTime.MinValue.
        /// </summary>
        internal static LicenseDetails23 CreateEmpty()
        {
            LicenseDetails23 dd = new LicenseDetails23();
            dd.SetStartDate(DateTime.MinValue);

            return dd;
        }
    }
}
