using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Belmetra
{
    /// <summary>
    /// RS version 2.3
    /// 
    /// Version 2.3: Key is in License! (cool)
    /// Version 2.2: Encrypts/Obfruscates License!
    /// Version 2.1: Less Code, New Typed License
    /// Version 2.0: Better License and Policies
    /// </summary>
    public sealed class RS23
    {
        public static DateTime VerDate = new DateTime(2008, 1, 15);
        [NonSerialized]
        private static LicenseDetails23 _license = new LicenseDetails23();
        /// <summary>
        /// Length of the trial window. IsLicenseValid accepts a start time up to this many days in
        /// the past.
        /// </summary>
        private const int TRIAL_DAYS = 14;
        private const int CHECK_S = 394233;
        private const string CHECK_S1 = "376338827762";
        private const long ADD_TO_CHECKSUM = 4435L;
        private const string SEP = "231";
        private static string HEADER = "CML";

        public static LicenseDetails23 License
        {
            get { return _license; }
            set { _license = value; }
        }


        #region Obfuscation 2.0

        /// <summary>
        /// Ovveride!
        /// Defuscate a bool from a string: "1" is true, "" is def and other false.
        /// </summary>
        internal static bool DefuscateBool(string p, bool defaultvalue)
        {
            // A null string yields false even when defaultvalue is true. Only a blank or
            // whitespace string yields the default, and only "1" after trimming yields true.
            if (p == null) return false;
            if (p.Trim() == "") return defaultvalue;
            if (p.Trim() == "1") return true;
            return false; ;
        }

        internal static BoolValue DefuscateBool(string p)
        {
            if (p == null) return BoolValue.Unknown;
            if (p.Trim() == "") return BoolValue.Unknown;
            if (p.Trim() == "1") return BoolValue.True;
            return BoolValue.False;
        }

        internal static string ObfuscateString(string p)
        {
            return p;
        }

        internal static string ObfuscateBool(bool p)
        {
            if (p) return "1"; else return "0";
        }

        #endregion

        public static bool CheckLicense(string reguser, string key)
        {
            // Keys shorter than 12 characters are rejected before Substring(11) runs. The first 11
            // characters of a key are never compared; only the tail must match the generated
            // string.
            if (key.Length < 12) return false;

            // GenerateKey lowercases and trims the name, so the uppercase user name that
            // DefuscateC returns from the registry still matches.
            string reguser2 = RS23.GenerateKey(reguser, "");
            return reguser2.Substring(11) == key.Substring(11);
        }

        #region Licensing used functions

        internal static bool IsFullLicense()
        {
            LicenseState23 state = LicenseState23.None; // default
            // A running trial makes IsLicenseValid return true, but this method still returns
            // false; only a matching user and key count.
            bool b = RS23.IsLicenseValid(out state);
            return (state == LicenseState23.Full);
        }

        public static void TESTLIC()
        {
            // Runs the load and validation path on a fixed encoded start value with an empty user
            // and key, then discards the result. The shared _license is left untouched.
            LicenseDetails23 d = RS23.LoadLicense(DefuscateA("000050234077958336376338827762394295"), "", "");
            LicenseState23 s = LicenseState23.None; // default
            string s2 = RS23.IsLicenseValid(d, out s).ToString();
        }

        public static bool IsLicenseValid(out LicenseState23 state)
        {
            return IsLicenseValid(_license, out state);
        }

        public static bool IsLicenseValid(LicenseDetails23 d, out LicenseState23 state)
        {
            // State stays None for a null record, or when neither the key branch nor the trial
            // branch succeeds.
            state = LicenseState23.None;
            if (d != null)
            {
                DateTime note = DateTime.Now;
                // A matching user and key win over any trial and return Full, whatever the start
                // date.
                if (d.User != "" && d.Key != "")
                {
                    bool b = CheckLicense(d.User, d.Key);
                    if (b)
                    {
                        state = LicenseState23.Full;
                        return true;
                    }
                }

                // Start years outside 2006 to 2077 are rejected. This also turns away
                // DateTime.MinValue from a failed load.
                if (d.Start.Year < 2006) return false;
                if (d.Start.Year > 2077) return false;

                // The trial runs from Start to exactly TRIAL_DAYS later, inclusive at both ends. A
                // start at 10:00 on the 1st is still Trial at 10:00 on the 15th, but not one
                // second later. A start in the future is rejected.
                if (d.Start.AddDays(RS23.TRIAL_DAYS) >= note && d.Start <= note)
                { state = LicenseState23.Trial; return true; }
            }
            return false;
        }

        #endregion;

        // key generation
        public static string GenerateKey(string reguser2, string additional)
        {
            // Names are compared ignoring case and outer spaces. A grows with the name's length
            // and B with MySum's weighted letter sum, while C combines both. The three numbers
            // follow a fixed prefix, with SEP between them.
            string s = reguser2.ToLower().Trim();
            long A = ADD_TO_CHECKSUM + s.Length;
            long B = ADD_TO_CHECKSUM + MySum(s);
            long C = ADD_TO_CHECKSUM + (A * B);
            return "011" + "0009080" + "231" + A.ToString() + SEP + B.ToString() + SEP + C.ToString();
        }

        private static int MySum(string reguser)
        {
            string myChar;
            int erg = 0;
            // Each character's table index is weighted by its position, so the first character
            // never contributes. For "abc" the sum is 0*0 + 1*1 + 2*2 = 5.
            for (int i = 0; i < reguser.Length; i++)
            {
                myChar = reguser.Substring(i, 1);
                int gr = MyCharSum(myChar);
                erg += gr * i;
            }
            return erg;
        }


        private static int MyCharSum(string myChar)
        {
            // Each character's value is its index here: 'a' is 0 and a space is 26.
            string charTable = ("abcdefghijklmnopqrstuvwxyz .,-_");
            for (int i = 0; i < charTable.Length; i++)
            {
                string nC = "" + charTable[i];
                if (nC.CompareTo(myChar) == 0) return i;
            }
            // Characters outside the table, such as digits, count as 99.
            return 99;

        }




        public static string GetLicenseOverview()
        {
            if (_license == null) return "No License";
            LicenseState23 state = LicenseState23.None; // default
            bool b = RS23.IsLicenseValid(out state);

            // Starts as "No License" and is replaced by whichever state test below matches last.
            string ov = "No License";
            if (state == LicenseState23.None) ov = "Registered to: " + _license.User;
            if (state == LicenseState23.Trial) ov = "Trial period started: " + _license.Start.ToShortDateString();
            if (state == LicenseState23.Trial && b == false) ov = "Trial period expired! Please register the product!";

            return ov;
        }

        public static string GetLicenseOverviewINTERNAL()
        {
            if (_license == null) return "No License";
            LicenseState23 state = LicenseState23.None; // default
            bool b = RS23.IsLicenseValid(out state);

            string ov = "";
            // Diagnostic text that shows the raw user, key, start date and time, state and
            // validation result together.
            ov += "U: " + _license.User + " K:" + _license.Key;
            ov += " St: " + _license.Start.ToShortDateString() + " " + _license.Start.ToShortTimeString();
            ov += " State: " + state.ToString() + " OK: " + b.ToString();
            return ov;
        }

        #region License: Registry with Obfuscation

        public static void SL(string user, string key, bool policyDisableUpdates)
        {
            _license = RS23.LoadLicenseFromRegistry();
            // A loaded record whose start is later than DateTime.MinValue is saved back unchanged,
            // which keeps an earlier trial start. Otherwise any non-empty user and key are applied
            // and the trial clock starts now.
            bool doSave = _license.Start > DateTime.MinValue;

            if (doSave == false)
            {
                if (key != "") _license.Key = key;
                if (user != "") _license.User = user;

                _license.Start = DateTime.Now;
            }


            SaveLicenseToRegistry(_license);
        }

        public static void RSL(string user, string key)
        {

            // Keeps the stored start time but replaces the user and key unconditionally, even with
            // empty strings.
            _license = RS23.LoadLicenseFromRegistry();
            _license.Key = key;
            _license.User = user;
            SaveLicenseToRegistry(_license);

        }


        public static void CI()
        { _license = RS23.LoadLicenseFromRegistry(); }

        internal static bool IsValid()
        {
            LicenseState23 state = LicenseState23.None; // default
            return RS23.IsLicenseValid(out state);

        }




        /// <summary>
        /// Subkey read first from the current user hive, then from the local machine hive. The
        /// single-letter names below are the value names for start ticks, user, key and version.
        /// </summary>
        public const string PATH = "Software\\Melridor\\L1";
        public const string C_START = "A";
        public const string C_USER = "B";
        public const string C_KEY = "C";
        public const string C_VERSION = "E";


        internal static string GetValueRegistry(string key)
        {
            if (key == null) return "";
            string v = GetValueRegistry(Registry.CurrentUser, key);
            // A value that is blank in the current user hive falls back to the local machine hive.
            // A value missing from both gives "".
            if (v.Trim() == "") v = GetValueRegistry(Registry.LocalMachine, key);
            return v;
        }

        internal static string GetValueRegistry(RegistryKey rk, string key)
        {

            try
            {
                RegistryKey rks = rk.OpenSubKey(PATH);
                if (rks != null)
                {
                    object obj = rks.GetValue(key);
                    if (obj == null) return "";
                    // A value that is not a string makes this cast throw, and the catch turns that
                    // into "".
                    return (string)obj;
                }
            }
            catch (Exception ex)
            {

                ApplicationBase.NoLog(ex);
            }
            return "";
        }

        internal static void SetValueRegistry(string key, string val)
        {
            try
            {


                // Writes go only to the current user hive, and the subkey is created on first
                // save.
                RegistryKey rkhs = Registry.CurrentUser;
                RegistryKey rk = rkhs.OpenSubKey(PATH, true);
                if (rk == null) rk = rkhs.CreateSubKey(PATH);

                if (rk != null) rk.SetValue(key, val);

                rk.Close();
                rkhs.Close();
            }
            catch (Exception ex)
            {
                ApplicationBase.NoLog(ex);
            }
        }

        public static void ClearReg()
        {
            // Removes the subkey from the current user hive only. Values under the local machine
            // hive would still be found by GetValueRegistry afterwards.
            try { Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser; key.DeleteSubKeyTree(PATH); }
            catch (Exception myerr) { System.Windows.Forms.MessageBox.Show(myerr.Message); }
            return;
        }


        public static string GetPlainRegistryOverview()
        {
            string ov = "";
            // Raw stored strings, each followed by ">>>", without decoding.
            ov += GetValueRegistry(C_START) + ">>>";
            ov += GetValueRegistry(C_USER) + ">>>";
            ov += GetValueRegistry(C_KEY) + ">>>";
            return ov;
        }

        private static LicenseDetails23 LoadLicenseFromRegistry()
        {
            try
            {
                string k1 = GetValueRegistry(C_START);
                string k2 = GetValueRegistry(C_USER);
                string k3 = GetValueRegistry(C_KEY);

                // When nothing is stored, DefuscateC throws on the empty user string, and the
                // catch returns a fresh record instead.
                return LoadLicense(DefuscateA(k1), DefuscateC(k2), DefuscateC(k3));
            }
            catch (Exception ex)
            {
                ApplicationBase.LogToFile("REG ERROR", ex);
            }
            return new LicenseDetails23();

        }


        private static LicenseDetails23 LoadLicense(string k1, string k2, string k3)
        {
            LicenseDetails23 l = new LicenseDetails23();

            try
            {
                string A = k1;
                string B = k2;
                string C = k3;
                // Logs only the first two characters of each part, each in angle brackets.
                ApplicationBase.LogToFile("Lic: " + GetTrimmedContent(A, 2) + GetTrimmedContent(B, 2) + GetTrimmedContent(C, 2));

                // A holds the tick count as decimal text. An empty or non-numeric value, which
                // DefuscateA returns on a failed check, lands in the outer catch, which blanks the
                // user, key and start.
                DateTime d = new DateTime(long.Parse(A));
                l.Start = d;
                l.User = B;
                l.Key = C;

                // Version
                try
                {
                    // Reads the key's first nine characters as a five-character build and two
                    // two-digit parts. Any exception here sets BuyDate to MinValue and keeps the
                    // rest of the record.
                    string buildAtBuyTime = C.Substring(0, 5);
                    string m = C.Substring(5, 2);
                    string y = C.Substring(7, 2);

                    l.BuildAtBuyTime = buildAtBuyTime;
                    l.BuyDate = new DateTime(Convert.ToInt16(m), Convert.ToInt16(y), 0);
                }
                catch (Exception) { l.BuyDate = DateTime.MinValue; ApplicationBase.LogToFile("WRONG REG 2"); }
            }
            catch (Exception) { ApplicationBase.LogToFile("WRONG REG"); l.Key = ""; l.User = ""; l.Start = DateTime.MinValue; }

            return l;


        }

        private static object GetTrimmedContent(string text, int p)
        {
            string s = "";
            // Text no longer than p gives "<>". For example, ("abc", 2) gives "<ab>" and ("ab", 2)
            // gives "<>".
            if (text.Length > p) s = text.Substring(0, p);

            return "<" + s + ">";
        }

        private static bool DefuscateD(string p)
        {
            if (p == "") return false;
            if (p.ToLower().Trim() == ("1")) return true;
            return false;
        }


        public static void SaveLicenseToRegistry(LicenseDetails23 l)
        {
            if (l == null) return;
            // Start is stored as its tick count, so the full date and time survive the round trip.
            string A = ObfuscateA(l.Start.Ticks.ToString());
            string B = ObfuscateC(l.User);
            string C = ObfuscateC(l.Key);


            SetValueRegistry(C_START, A);
            SetValueRegistry(C_USER, B);
            SetValueRegistry(C_KEY, C);
            // The version value is written here, but LoadLicense never reads it back.
            SetValueRegistry(C_VERSION, "3.0.1.1830");



        }

        internal static string ObfuscateD(bool b)
        {
            string erg = "0";
            if (b) erg = "1";
            return erg;
        }

        internal static string DefuscateC(string p2) // this is parameterized string! Contains no "",... attention
        {
            string p = p2.ToUpper().Substring(HEADER.Length);
            string erg = "";
            for (int i = 0; i < p.Length; i += 2)
            {
                string s = p.Substring(i, 1);
                erg += s;
            }
            return erg.ToUpper();
        }

        // inserts a 1 after each letter. HEADER is CML as string!
        internal static string ObfuscateC(string p)
        {
            // For example, "ab" becomes "CMLA1B1". The uppercasing here is why decoded names come
            // back uppercase.
            string pl = HEADER; // NECESSARY HEADER CML: dont change!
            for (int i = 0; i < p.Length; i++)
            {
                string s = p.Substring(i, 1);
                pl += s + "1";
            }
            return pl.ToUpper();
        }


        internal static string ObfuscateA(string p)
        {
            string pnew = "";
            string erg = "";
            try
            {
                // Parsing first makes non-numeric input return "". The digits are then reversed
                // and followed by CHECK_S1 and the GetSum checksum, so "120" becomes "021" +
                // CHECK_S1 + checksum.
                long val = long.Parse(p);


                int i;
                string s;
                for (i = 0; i < p.Length; i++)
                {
                    s = p.Substring(i, 1);

                    pnew = s + pnew;
                }


                long sumnum = RS23.GetSum(val);

                erg = pnew + CHECK_S1 + sumnum.ToString();
            }
            catch (Exception) { erg = ""; }

            return erg;
        }



        internal static string DefuscateA(string p)
        {

            if (p == "") return "";
            string erg = "";
            try
            {


                string p1 = p.Replace(CHECK_S1, ","); // this is essential, nice checksum!
                if (p1 == p) return "";
                string[] tmp = p1.Split(',');
                string tmpCheck = tmp[1];
                string tmpVal = tmp[0];
                if (tmpCheck == "") return "";
                if (tmpVal == "") return "";
                for (int i = 0; i < tmpVal.Length; i++)
                {
                    string s = tmpVal.Substring(i, 1);
                    erg = s + erg;

                }


                long values = long.Parse(tmpVal);
                long sum = RS23.GetSum(values);
                if (sum.ToString() != tmpCheck) return "";



            }
            catch (Exception) { return ""; }

            return erg;
        }

        internal static long GetSum(long si)
        {
            // Adds each decimal digit to CHECK_S, so 123 gives CHECK_S + 6. The minus sign of a
            // negative input makes short.Parse throw.
            string s = si.ToString();
            long sum = CHECK_S;
            for (int i = 0; i < s.Length; i++)
            {
                string s1 = s.Substring(i, 1);
                short ss = short.Parse(s1);
                sum += ss;

            }
            return sum;

        }




        #endregion

        internal static string DefuscateString(string p)
        {
            if (p == null) return "";
            return p;
        }


        internal static bool Register(string p, string p_2)
        {
            bool registrationOK = false;
            // The dialog is shown for both outcomes. User and key reach the registry through RSL
            // only after CheckLicense succeeds, so a wrong key leaves the stored record as it was.
            registrationOK = RS23.CheckLicense(p, p_2);
            string message = "";
            string myProd = "333";
            if (registrationOK)
            {
                myProd = "102";
                message = LanguageService.GetResourceString("RegistrationCompleteOK");
            }
            else
            {
                myProd = "103";
                message = LanguageService.GetResourceString("RegistrationCompleteWRONG");
            }

            string lead = "MyLead";
            // The result code and user name are placed in the address that the dialog receives.
            string surl = MajorSettings.CONST_RegistrationOK + "" + "/?ver=" + "3.0.1.1830" + "/?lead=" + lead + "/?user=" + p + "/?ok=" + myProd + "";
            DialogRegistrationComplete d = new DialogRegistrationComplete();
            d.Set(surl, message);
            d.ShowDialog();


            // nur wenn LK überhaupt erfolgreich ist:
            if (registrationOK) RS23.RSL(p, p_2);


            return registrationOK;
        }
    }
}
