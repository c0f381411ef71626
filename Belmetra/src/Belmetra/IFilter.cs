/*
 * COM interface imported over IUnknown by its fixed GUID. The order of its methods sets the native
 * vtable slots, so members must not be reordered.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Belmetra
{
    [ComImport]
    [Guid("89BCB740-6119-101A-BCB7-00DD010655AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFilter
    {
        void Init([MarshalAs(UnmanagedType.U4)] IFILTER_INIT grfFlags, uint cAttributes, [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] FULLPROPSPEC[] aAttributes, ref uint pdwFlags);
        /// <summary>
        /// PreserveSig returns the raw HRESULT as an int, so callers must test GetChunk and GetText
        /// status themselves; the other three methods throw when the HRESULT reports failure.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetChunk(out STAT_CHUNK pStat);
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetText(ref uint pcwcBuffer, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder buffer);
        void GetValue(ref UIntPtr ppPropValue);
        void BindRegion([MarshalAs(UnmanagedType.Struct)] FILTERREGION origPos, ref System.Guid riid, ref UIntPtr ppunk);
    }
}
