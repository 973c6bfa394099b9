/*
 * Wraps a creatable COM cutter location object that is exposed as both IJHCutterLocation2 and
 * JHCutterLocation, the type that JHCutterLocation2ListClass.AddItem accepts.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("768BB1F4-3200-46C6-AC86-BA255635E86E")]
    public class JHCutterLocationClass : IJHCutterLocation2, JHCutterLocation, IJHLoggingInternal
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
