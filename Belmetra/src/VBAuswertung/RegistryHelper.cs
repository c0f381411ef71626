using Belmetra;

namespace VBAuswertung
{
    /// <summary>
    /// Registry values of the policy (alias RS). Reading and decoding are RS23's; this adds the
    /// int form and the BoolValue tests.
    /// </summary>
    internal static class RegistryHelper
    {
        internal static string GetValueRegistry(string key) { return RS23.GetValueRegistry(key); }

        internal static BoolValue DefuscateBool(string p) { return RS23.DefuscateBool(p); }

        internal static string DefuscateString(string p) { return RS23.DefuscateString(p); }

        /// <summary>
        /// 0 for an empty or unreadable value, as for an unset policy field.
        /// </summary>
        internal static int DefuscateInt(string p)
        {
            int v;
            return int.TryParse(DefuscateString(p).Trim(), out v) ? v : 0;
        }

        /// <summary>
        /// Only True counts; False and Unknown (not configured) don't.
        /// </summary>
        internal static bool isTrue(BoolValue b) { return b == BoolValue.True; }

        internal static bool AsBool(BoolValue b) { return isTrue(b); }
    }
}
