/*
 * Kinds of indexed item, valued 0 to 6 in declaration order; File is the default.
 */
using System;
using System.Reflection;

namespace Belmetra
{
    [Serializable]
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum ItemBaseType
    {
        File,
        Mail,
        Appointment,
        Meeeting,
        Contact,
        RSS,
        Caldendar
    }
}
