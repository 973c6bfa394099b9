using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlroNix
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FBF102DD-0AEF-4B12-A9B0-BF3C6F8B7181")]
    public class JHDataEntry2EnumClass : stdole.IEnumVARIANT, JHDataEntry2Enum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }

    [ComImport]
    [Guid("853B283E-DC5D-40AB-9B91-0F278F3722CA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDataEntry2ListClass : IJHDataEntry2List, JHDataEntry2List, IJHLoggingInternal, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Adds a new JHDataEntry Item to this list.
        /// </summary>
        /// <param name="pNewChild">The JHDataEntry to be added.</param> 
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddItem([In] [MarshalAs(UnmanagedType.Interface)] JHDataEntry pNewChild);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RemoveItem([In] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntry get_child([In] [MarshalAs(UnmanagedType.BStr)] string bstrChildIdent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport]
    [Guid("63B3FA0A-238D-4275-8295-60C0014508A1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDataEntryClass : IJHDataEntry2, JHDataEntry, IJHLoggingInternal
    {
        /// <summary>
        /// Subscribes for events of this JHDataEntry and all its children.
        /// </summary>
        /// <param name="pITriggerCondition">An object who specifies when an event should be triggered if the data changed.</param>
        /// <param name="pITriggerSampling">An object who specifies when to perform a value update.</param>
        /// <returns>A handle which can be used to unsubscribe from the events.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int Subscribe([In] [MarshalAs(UnmanagedType.Interface)] IJHTriggerCondition pITriggerCondition, [In] [MarshalAs(UnmanagedType.Interface)] IJHTriggerSampling pITriggerSampling);

        /// <summary>
        /// Unsubscribes from events of a previous established subscription.
        /// </summary>
        /// <param name="lSubscribeHandle">The subscription handle returned by Subscribe()</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void UnSubscribe([In] int lSubscribeHandle);

        /// <summary>
        /// Subscribes for events of this JHDataEntry and all its children.
        /// This Method establishes a subscription using version2 of the subscription mechanism.
        /// </summary>
        /// <returns>The subscription handle that identifies an established subscription.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int Subscribe2();

        /// <summary>
        /// Subscribes for events of this JHDataEntry and all its children.
        /// This Method establishes a subscription using version2 of the subscription mechanism.
        /// </summary>
        /// <param name="pITriggerCondition">An object who specifies when an event should be triggered if the data changed.</param>
        /// <param name="pITriggerSampling">An object who specifies when to perform a value update.</param>
        /// <returns>The subscription handle that identifies an established subscription.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int Subscribe2WithTrigger([In] [MarshalAs(UnmanagedType.Interface)] IJHTriggerCondition pITriggerCondition, [In] [MarshalAs(UnmanagedType.Interface)] IJHTriggerSampling pITriggerSampling);

        /// <summary>
        /// Read JHDataEntry property values of given kind.
        /// </summary>
        /// <param name="kind">The kind of property list to read.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ReadPropertyValue([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Write this JHDataEntry property values to associated DataEntry.
        /// </summary>
        /// <param name="kind">The kind of property list to write.</param>
        /// <param name="bWithFlush">Should a flush command be send?</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void WritePropertyValue([In] DNC_DATAENTRY_PROPKIND kind, [In] bool bWithFlush);

        /// <summary>
        /// Get the values from the property with the given kind.
        /// </summary>
        /// <param name="kind">The kind of property list to get.</param>
        /// <returns>A safe array of variants containing all property values.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyValue([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Set the values to the property with the given kind.
        /// </summary>
        /// <param name="kind">The kind of property list to set.</param>
        /// <param name="propertyValue">A safe array of variants containing all property values.</param>
        /// <param name="bWithFlush">Should a flush command be send?</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetPropertyValue([In] DNC_DATAENTRY_PROPKIND kind, [In] [MarshalAs(UnmanagedType.Struct)] object propertyValue, [In] bool bWithFlush);

        /// <summary>
        /// Gets the JHDataEntryProperty2List of this JHDataEntry.
        /// </summary>
        /// <returns>The list of properties which belong to this JHDataEntry.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntryProperty2List GetPropertyList();

        /// <summary>
        /// Get the property value of this JHDataEntry.
        /// </summary>
        /// <param name="kind">The kind of property to get.</param>
        /// <returns>The property value with the given kind.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_propertyValue([In] DNC_DATAENTRY_PROPKIND kind = DNC_DATAENTRY_PROPKIND.DNC_DATAENTRY_PROPKIND_DATA);

        /// <summary>
        /// Set the property value of this JHDataEntry.
        /// </summary>
        /// <param name="kind">The kind of property to set.</param>
        /// <param name="pPropertyValue">The property to be set in safe array format ([0] = value, [1] = quality [2] = timestamp).</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        public virtual extern void set_propertyValue([In] [Optional] [DefaultParameterValue(DNC_DATAENTRY_PROPKIND.DNC_DATAENTRY_PROPKIND_DATA)] DNC_DATAENTRY_PROPKIND kind, [In] [MarshalAs(UnmanagedType.Struct)] object pPropertyValue);

        /// <summary>
        /// Get a child with given name.
        /// </summary>
        /// <param name="bstrChildIdent">The name of a child.</param>
        /// <returns>The child with given name.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntry get_child([In] [MarshalAs(UnmanagedType.BStr)] string bstrChildIdent);

        /// <summary>
        /// Add a new child to this JHDataEntry.
        /// </summary>
        /// <param name="bstrChildName">The name of the child.</param>
        /// <returns>The newly created child.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntry add_child([In] [MarshalAs(UnmanagedType.BStr)] string bstrChildName);

        /// <summary>
        /// Clone this JHDataEntry including children.
        /// </summary>
        /// <returns>The cloned JHDataEntry.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntry cloneTree();

        /// <summary>
        /// Read the values of all elements in the tree of the given kind.
        /// </summary>
        /// <param name="kind">Kind of the property to be read.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void ReadTreeValues([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Write the values of all elements in the tree.
        /// </summary>
        /// <param name="bWithFlush">Should a flush command be send?</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void WriteTreeValues([In] bool bWithFlush);

        /// <summary>
        /// Gets a JHDataEntry2List with all children.
        /// </summary>
        /// <returns>All children of this JHDataEntry.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntry2List GetChildList();

        /// <summary>
        /// Outputs this JHDataEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C60A549C-AB4E-41B9-9688-E1EB31F810FD")]
    public class JHDataEntryEnumClass : stdole.IEnumVARIANT, JHDataEntryEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("03C779BC-9623-4486-9805-83EE9A0793F1")]
    public class JHDataEntryListClass : IJHDataEntryList, JHDataEntryList, IJHLoggingInternal, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport]
    [Guid("679387F1-ECA7-4F35-9A77-FFF383AE7183")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDataEntryProperty2EnumClass : stdole.IEnumVARIANT, JHDataEntryProperty2Enum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7C5D3295-109F-455C-90CA-9E1F3B9FAB3C")]
    public class JHDataEntryProperty2ListClass : IJHDataEntryProperty2List, JHDataEntryProperty2List, IJHLoggingInternal, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Adds a new JHDataEntryProperty Item to this list.
        /// </summary>
        /// <param name="pDataEntryProperty">The JHDataEntryProperty to be added.</param> 
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddItem([In] [MarshalAs(UnmanagedType.Interface)] JHDataEntryProperty pDataEntryProperty);

        /// <summary>
        /// Gets the JHDataEntryProperty of the given kind.
        /// </summary>
        /// <param name="kind">this DNC_DATAENTRY_PROPKIND. e.g. DNC_DATAENTRY_PROPKIND_DATA</param>
        /// <returns>The property with the given kind.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHDataEntryProperty get_property([In] DNC_DATAENTRY_PROPKIND kind);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_propertyValue([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Read the JHDataEntry property values of the given kind into this list.
        /// </summary>
        /// <param name="kind">The kind of property list to read.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ReadPropertyValue([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Write this list to the associated DataEntry.
        /// </summary>
        /// <param name="kind">The kind of property list to write.</param>
        /// <param name="bWithFlush">Should a flush command be send?</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void WritePropertyValue([In] DNC_DATAENTRY_PROPKIND kind, [In] bool bWithFlush);

        /// <summary>
        /// Get the values of the PropertyList with the given kind.
        /// </summary>
        /// <param name="kind">The kind of property list to get.</param>
        /// <returns>A safe array of variants containing all property values.</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPropertyValue([In] DNC_DATAENTRY_PROPKIND kind);

        /// <summary>
        /// Set the values of the PropertyList with the given kind.
        /// </summary>
        /// <param name="kind">The kind of property list to set.</param>
        /// <param name="propertyValue">A safe array of variants containing all property values.</param>
        /// <param name="bWithFlush">Should a flush command be send?</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetPropertyValue([In] DNC_DATAENTRY_PROPKIND kind, [In] [MarshalAs(UnmanagedType.Struct)] object propertyValue, [In] bool bWithFlush);

        /// <summary>
        /// Outputs this list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport]
    [Guid("5AF81AC1-9BF6-4BA7-8D61-4EFEAF72C085")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDataEntryPropertyClass : IJHDataEntryProperty2, JHDataEntryProperty, IJHLoggingInternal
    {
        /// <summary>
        /// Read the value from the associated DataEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void ReadValue();

        /// <summary>
        /// Write the value to the associated DataEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void WriteValue([In] bool bWithFlush);

        /// <summary>
        /// Get the raw value of this JHDataEntryProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValue();

        /// <summary>
        /// Sets the raw value to this JHDataEntryProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetValue([In] [MarshalAs(UnmanagedType.Struct)] object propertyValue, [In] bool bWithFlush);

        /// <summary>
        /// Outputs this JHDataEntryProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }

    [ComImport]
    [Guid("52A01838-6A5C-4BBF-8D3E-1D505F39E8ED")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDataEntryPropertyEnumClass : stdole.IEnumVARIANT, JHDataEntryPropertyEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6668C91E-60E4-407E-B12E-4B8CAA734355")]
    public class JHDataEntryPropertyListClass : IJHDataEntryPropertyList, JHDataEntryPropertyList, IJHLoggingInternal, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IJHDataEntryProperty get_property([In] DNC_DATAENTRY_PROPKIND kind);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Output([In] [MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
