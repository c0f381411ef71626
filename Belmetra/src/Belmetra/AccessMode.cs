/*
 * Three serializable access modes with implicit values 0 to 2; RDOTable is first and is the
 * default.
 */
using System;

namespace Belmetra
{
    [Serializable]
    public enum AccessMode
    {
        RDOTable,
        RDOPlain,
        OOM
    }
}
