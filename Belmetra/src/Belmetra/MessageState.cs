/*
 * Status of a message or task, with explicit numbers so that serialized values stay stable.
 */
using System;
using System.Reflection;

namespace Belmetra { 
    [Serializable, Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public enum MessageState {
        Empty = 0,
        OK = 1,
        Running = 2,
        Failed = 3,
        OKWithWarning = 4
    }
}
