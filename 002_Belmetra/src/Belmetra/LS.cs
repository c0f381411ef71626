using System;

namespace Belmetra
{
    /// <summary>
    /// Binary serialization stores the private fields by name, so renaming them changes the
    /// serialized form.
    /// </summary>
    [Serializable()]
    public class LicenseDetails
    {
        /// <summary>
        /// Defaults to true, so every new record, including the one from NoLicense, reports full
        /// mode until this is set otherwise.
        /// </summary>
        private bool _runAsFull = true;
        private string _user = "";
        private string _key = "";
        private DateTime _startTrial = DateTime.MinValue;
        private DateTime _LicenseEndDate = DateTime.MinValue;

        public LicenseDetails(DateTime now)
        {
            StartTrial = now;
        }

        /// <summary>
        /// Leaves StartTrial at DateTime.MinValue, meaning no trial has started.
        /// </summary>
        public LicenseDetails()
        {
        }

        public bool RunsAsFull
        {
            get { return _runAsFull; }
            set { _runAsFull = value; }
        }
        public string User
        {
            get { return _user; }
            set { _user = value; }
        }
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public DateTime StartTrial
        {
            get { return _startTrial; }
            set { _startTrial = value; }
        }
        public DateTime LicenseEndDate
        {
            get { return _LicenseEndDate; }
            set { _LicenseEndDate = value; }
        }
        /// <summary>
        /// Ignores this instance and returns a fresh record whose StartTrial is MinValue, with an
        /// empty user and key.
        /// </summary>
        internal LicenseDetails NoLicense()
        {
            LicenseDetails providedDetails = new LicenseDetails();
            providedDetails.StartTrial = DateTime.MinValue;

            return providedDetails;
        }
    }
    /// <summary>
    /// These values must match the ones that keys of this edition were encoded with, or those keys
    /// stop validating.
    /// </summary>
    public sealed class LSPROF : LS
    {
        public override string GetLicType() { return "prof"; }
        public override string GetC_START() { return "A3"; }
        public override string GetC_USER() { return "B3"; }
        public override string GetC_KEY() { return "C3"; }
        public override string GetC_VERSION() { return "E"; }
        public override string GetC_RUNSASPROFESSIONAL() { return "D3"; }
        public override string GetREFSTRING() { return "hijklmnopqrstuvwxyz .,-_abcdefg"; }
        public override string GetLICTEXT() { return "011000100000000011110"; }
        public override int GetADD_TO_CHECKSUM() { return 2535; }
        public override string GetSEP() { return "792"; }
    }
    public sealed class LSSE : LS
    {
        public override string GetLicType() { return "se"; }
        public override string GetC_START() { return "ASE3"; }
        public override string GetC_USER() { return "BSE3"; }
        public override string GetC_KEY() { return "CSE3"; }
        public override string GetC_VERSION() { return "ESE"; }
        public override string GetC_RUNSASPROFESSIONAL() { return "DSE3"; }
        public override string GetREFSTRING() { return "opqrstuvwhijklmnxyz .,-_abcdefg"; }
        /// <summary>
        /// Same as the professional edition; only the other values tell the two editions apart.
        /// </summary>
        public override string GetLICTEXT() { return "011000100000000011110"; }
        public override int GetADD_TO_CHECKSUM() { return 2611; }
        public override string GetSEP() { return "972"; }
    }
}
