/*
 * Tracks each product edition's licence state: a trial start, user, key and professional flag kept
 * in the registry, plus the last answer from the online licence service kept in a per-edition
 * cache file. LS holds the shared logic, and LSPROF and LSSE supply only the edition's value names
 * and constants. LL rebuilds the in-memory LicenseDetails and cache from storage. SL and
 * ValidateLicense write to storage and then call LL, so the query methods (IsLicensed, IsInTrial
 * and the ones built on them) always read the reloaded state.
 */
using System;
using System.IO;
using System.Net;
using Microsoft.Win32;
using Belmetra.License;

namespace Belmetra
{
    /// <summary>
    /// A plain holder of licence values. A StartTrial of DateTime.MinValue means no trial has been
    /// started, and RunsAsFull starts out true.
    /// </summary>
    [Serializable()]
    public class LicenseDetails
    {
        private bool _runAsFull = true;
        private string _user = "";
        private string _key = "";
        private DateTime _startTrial = DateTime.MinValue;
        private DateTime _LicenseEndDate = DateTime.MinValue;

        public LicenseDetails(DateTime now)
        {
            StartTrial = now;
        }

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
        /// Returns a new instance with StartTrial at MinValue, the "never started" state; the
        /// instance it is called on is left unchanged.
        /// </summary>
        internal LicenseDetails NoLicense()
        {
            LicenseDetails providedDetails = new LicenseDetails();
            providedDetails.StartTrial = DateTime.MinValue;

            return providedDetails;
        }
    }
    /// <summary>
    /// Both editions share one registry key (PATH), so their different value names keep each
    /// edition's trial and user apart in that key.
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
        public override string GetLICTEXT() { return "011000100000000011110"; }
        public override int GetADD_TO_CHECKSUM() { return 2611; }
        public override string GetSEP() { return "972"; }
    }

    /// <summary>
    /// Licence state of one edition, the "licensestateproxy" behind ApplicationBase.LSPR. The
    /// overrides name the registry values (under RS23.PATH) that the edition keeps its trial
    /// start, user, key and professional flag in. A purchase is confirmed only by the licence
    /// service at MajorSettings.CONST_LicenseServiceUri; its last answer is kept in a
    /// LicenseCache file. Nothing here computes or accepts a key by itself.
    /// </summary>
    public abstract class LS
    {
        /// <summary>
        /// Read from HKEY_CURRENT_USER first and then HKEY_LOCAL_MACHINE, but written only under
        /// HKEY_CURRENT_USER.
        /// </summary>
        private const string PATH = "Software\\Melridor\\L1";
        private const int TRIAL_DAYS = 14;
        private LicenseDetails _license = new LicenseDetails();
        private LicenseCache _cache = new LicenseCache();

        public abstract string GetLicType();
        public abstract string GetC_START();
        public abstract string GetC_USER();
        public abstract string GetC_KEY();
        public abstract string GetC_VERSION();
        public abstract string GetC_RUNSASPROFESSIONAL();
        public abstract string GetREFSTRING();
        public abstract string GetLICTEXT();
        public abstract int GetADD_TO_CHECKSUM();
        public abstract string GetSEP();

        public LicenseDetails License
        {
            get { return _license; }
        }

        /// <summary>
        /// Set up as the free edition: the setup leaves its marker file in the program folder.
        /// </summary>
        public bool FreeBySetup
        {
            get { return File.Exists(Path.Combine(ApplicationBase._startupPath, MajorSettings.FILE_FV_FREE_TAG)); }
        }

        /// <summary>
        /// Reloads the licence from the registry and the last service answer from its cache file.
        /// </summary>
        public void LL()
        {
            LicenseDetails l = new LicenseDetails();
            long ticks;
            // A missing or non-numeric start value leaves StartTrial at MinValue, which the other
            // methods treat as "trial never started".
            if (long.TryParse(GetValue(GetC_START()), out ticks))
                l.StartTrial = new DateTime(ticks);
            l.User = GetValue(GetC_USER());
            l.Key = GetValue(GetC_KEY());
            // A missing value reads as "", which is not "0", so only an explicit "0" turns
            // RunsAsFull off.
            l.RunsAsFull = GetValue(GetC_RUNSASPROFESSIONAL()) != "0";
            _license = l;
            // If the file cannot be loaded, the result is null and an empty cache is used instead.
            _cache = LicenseCache.LoadFromFileBIN(GetCachePath()) ?? new LicenseCache();
        }

        public bool IsLicensed()
        {
            // Needs both a stored user name and a cached positive service answer. A later failed
            // check therefore removes licensed status even if the user name is still stored.
            return _license.User != "" && _cache._lastResult;
        }

        private bool IsInTrial()
        {
            // With StartTrial at MinValue, the end bound MinValue+14 days is long past, so this is
            // false. A start date in the future also fails. For a start on day 0, the trial lasts
            // until the same time of day on day 14.
            return _license.RunsAsFull && _license.StartTrial <= DateTime.Now && _license.StartTrial.AddDays(TRIAL_DAYS) >= DateTime.Now;
        }

        public bool HasFullPermissions()
        {
            return IsLicensed() || IsInTrial();
        }

        public bool IsTrialExpired()
        {
            // For example, a trial started 20 days ago with no licence counts as expired. After
            // switching to free (RunsAsFull false), or if no trial was ever started, it does not.
            return !HasFullPermissions() && _license.RunsAsFull && _license.StartTrial != DateTime.MinValue;
        }

        /// <summary>
        /// Only one trial: once a start date is stored, no further trial is offered.
        /// </summary>
        public bool IsAbleToTryFull()
        {
            return !IsLicensed() && _license.StartTrial == DateTime.MinValue;
        }

        public bool IsAbleToSwitchToFree()
        {
            return !IsLicensed() && _license.RunsAsFull;
        }

        public DateTime GetExpirationTime()
        {
            // When not licensed, this is start+14 days. If no trial was started, that is MinValue
            // plus 14 days.
            return IsLicensed() ? _license.LicenseEndDate : _license.StartTrial.AddDays(TRIAL_DAYS);
        }

        public string GetFeatureFlags()
        {
            // For example, a licensed professional edition gives "profL", and the SE edition in
            // trial with the free marker file gives "seTF".
            return GetLicType() + (IsLicensed() ? "L" : "") + (IsInTrial() ? "T" : "") + (FreeBySetup ? "F" : "");
        }

        public string GetLicenseOverview()
        {
            // The order of checks sets priority: a licence is reported before a running trial, and
            // a trial before an expired one.
            if (IsLicensed()) return "Registered to: " + _license.User;
            if (IsInTrial()) return "Trial period started: " + _license.StartTrial.ToShortDateString();
            if (IsTrialExpired()) return "Trial period expired! Please register the product!";
            return "No License";
        }

        /// <summary>
        /// Like RS23.SL: the first call stores the setup's user and key and starts the trial; later
        /// calls change nothing.
        /// </summary>
        public void SL(string user, string key)
        {
            // Reloads first so the check below sees the stored start, not a stale in-memory one.
            LL();
            if (_license.StartTrial == DateTime.MinValue)
            {
                // Stored as ticks text, the format that LL parses back.
                SetValue(GetC_START(), DateTime.Now.Ticks.ToString());
                // Empty arguments are skipped, so a setup without a user or key leaves those
                // values unwritten.
                if (user != "") SetValue(GetC_USER(), user);
                if (key != "") SetValue(GetC_KEY(), key);
                SetValue(GetC_VERSION(), ApplicationBase.PRODUCTVERSION);
            }
            LL();
        }

        /// <summary>
        /// Asks the licence service whether a licence was bought under this name and e-mail; only
        /// its answer "1" confirms. Any other answer or no answer refuses. The result is cached.
        /// </summary>
        public bool ValidateLicense(string name, string email)
        {
            bool ok = false;
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Both query values are escaped. Trim lets an answer such as "1" followed by a
                    // newline still count.
                    ok = wc.DownloadString(MajorSettings.CONST_LicenseServiceUri + "?p=" + GetLicType() + "&u=" + Uri.EscapeDataString(name) + "&e=" + Uri.EscapeDataString(email)).Trim() == "1";
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a network error, is logged and leaves ok false, so it
                // counts as a refusal.
                Logger.LogToFile("LS validate", ex);
            }
            // Only the name is stored; the e-mail is sent to the service but kept nowhere.
            if (ok) SetValue(GetC_USER(), name);
            // Written even when ok is false, so a refused or failed check replaces an earlier
            // positive result.
            _cache._lastResult = ok;
            _cache._lastTimeCheck = DateTime.Now;
            _cache.SaveToFileBIN(GetCachePath());
            LL();
            return ok;
        }

        private string GetCachePath()
        {
            // One file per edition, for example "LCprof.bin" or "LCse.bin" in the settings root.
            return Path.Combine(ApplicationBase.GetSettingsRoot(), "LC" + GetLicType() + ".bin");
        }

        private static string GetValue(string name)
        {
            try
            {
                // A missing user key or missing value gives null and falls through to the
                // machine-wide key.
                object v = Registry.CurrentUser.OpenSubKey(PATH)?.GetValue(name) ?? Registry.LocalMachine.OpenSubKey(PATH)?.GetValue(name);
                // Non-string registry values, such as DWORD, are read as "".
                return v as string ?? "";
            }
            catch (Exception ex)
            {
                Logger.NoLog(ex);
            }
            return "";
        }

        private static void SetValue(string name, string value)
        {
            // Creates the key if it is absent. Registry errors are not caught here, so they reach
            // the caller (SL or ValidateLicense).
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(PATH))
            {
                rk.SetValue(name, value);
            }
        }
    }
}
