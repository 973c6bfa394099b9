/*
 * Wraps a COM list of channel info items that can be iterated and output but, unlike the break
 * condition list, declares no add or remove members.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2BBE14AC-13CF-4E3C-90C0-2F6BD3A48C81"), ClassInterface(ClassInterfaceType.None)]
    public class JHChannelInfoListClass : IJHChannelInfoList, JHChannelInfoList, IJHLoggingInternal, IEnumerable
    {
        /// <summary>
        /// DispId -4 makes this the enumerator that foreach uses, and FRestricted keeps it away
        /// from macro-language callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
