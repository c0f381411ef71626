using System;

namespace Belmetra.Desktop
{
    /// <summary>
    /// The desktop program's start: everything else happens in App.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            new App().Run(args);
        }
    }
}
