/*
 * Enumerates store scopes All, Local, Server and Shared; All is 0, the default.
 */
using System;

namespace Belmetra.Search
{
    [Serializable]
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum StoreRestrictionMode
    {
        All,
        Local,
        Server,
        Shared
    }
}
