/*
 * Actions a service can be asked to run; Unknown (0) is the default value.
 */
using System;

namespace Belmetra {
     public enum ServiceAction { Unknown = 0, Index = 1, ShowOptions = 2, ExportText = 3, Clear = 4, Register = 5, Help = 6, ShowOverview = 7 }
}
