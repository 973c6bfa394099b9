/*
 * COM dual interface bound by its GUID, so its two methods can be reached through the vtable or by
 * dispatch ID. Init receives an object as a raw IUnknown pointer, and PutConnectionName passes its
 * string as a BSTR.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1DCA9382-A0B5-4BD4-9977-7703CCF1623B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType((short)4176)]
    public interface IEventObject
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Init([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknownOfCncObject);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }
}
