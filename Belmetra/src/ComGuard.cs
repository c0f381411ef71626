using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// Counts the COM objects in use per label and releases them. Only real COM objects are handed to
/// Marshal.ReleaseComObject; managed stand-ins are left to the garbage collector.
/// </summary>
internal static class ComGuard
{
    private static readonly Hashtable _counts = new Hashtable();
    private static readonly ArrayList _later = new ArrayList();

    internal static void Track(object o, string label)
    {
        if (o == null) return;
        lock (_counts) _counts[label ?? string.Empty] = (_counts[label ?? string.Empty] is int n ? n : 0) + 1;
    }

    internal static void Release(object o, string label)
    {
        if (o == null) return;
        lock (_counts) if (_counts[label ?? string.Empty] is int n && n > 0) _counts[label ?? string.Empty] = n - 1;
        if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
    }

    internal static void ReleaseIfSet(object o, string label) { Release(o, label); }

    internal static void ReleaseComObject(object o, string label) { Release(o, label); }

    /// <summary>
    /// Kept until ReleasePending, for objects the caller's caller still uses.
    /// </summary>
    internal static void ReleaseLater(object o, string label)
    {
        if (o == null) return;
        Track(o, label);
        lock (_later) _later.Add(new object[] { o, label });
    }

    /// <summary>
    /// Releases what ReleaseLater kept.
    /// </summary>
    internal static void ReleasePending()
    {
        object[] pending;
        lock (_later) { pending = _later.ToArray(); _later.Clear(); }
        foreach (object[] p in pending) Release(p[0], (string)p[1]);
    }

    internal static string GetOverview()
    {
        string s = "COM objects in use:";
        lock (_counts) foreach (DictionaryEntry e in _counts) s += " " + e.Key + "=" + e.Value;
        return s;
    }

    internal static void AssertNotNull(object o, string message) { Debug.Assert(o != null, message); }
}

/// <summary>
/// The older name of the same COM release helper.
/// </summary>
internal static class COMSupport
{
    internal static void AddCOMObjectToRelease(object o) { ComGuard.Track(o, "COMSupport"); }

    internal static void ReleaseCOM(object o) { ComGuard.Release(o, "COMSupport"); }
}
