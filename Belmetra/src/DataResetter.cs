/// <summary>
/// Names this machine in support mails.
/// </summary>
internal static class DataResetter
{
    internal static string GetDeviceName() { return System.Environment.MachineName; }
}
