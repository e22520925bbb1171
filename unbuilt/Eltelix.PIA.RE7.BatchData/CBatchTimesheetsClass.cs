#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    // Summary:
    //     The CBatchTimesheetsClass type exposes the following members.
    [GuidAttribute("0928DB4B-10D5-431C-9117-9A8E4316C7D4")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class CBatchTimesheetsClass : _CBatchTimesheets, CBatchTimesheets, Eltelix.PIA.RE7.BBInterfaces.IBBDataObjectCursor, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety, Eltelix.PIA.RE7.BBInterfaces.IBBUICollection, Eltelix.PIA.RE7.BBInterfaces.ICollectable, IEnumerable{
        /// Item method.
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CBatchTimesheet Item([In][MarshalAs(UnmanagedType.Struct)]object vIndex);

        /// <summary>
        /// DispId -4 is the standard COM dispatch identifier for a new enumerator, so late-bound
        /// clients such as scripting hosts find this member when they run a for-each loop over the
        /// collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Count here is the collection's own member with its own DispId. get_Count, further down,
        /// serves IBBUICollection.
        /// </summary>
        [DispId(1610809356)]
        public extern virtual int Count();

        /// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9  </version>
        [DispId(1610809354)]
        public extern virtual bool EOF
        {
            // When iterating with a cursor, test EOF before reading CurrentItem. Use OpenCursor
            // first, then MoveNext on each pass, and CloseCursor at the end.
            get;
        }

        /// OpenCursor method.
        public extern virtual void OpenCursor();

        /// CloseCursor method.
        public extern virtual void CloseCursor();

        /// MoveNext method.
        public extern virtual void MoveNext();

        /// CurrentItem property.
        [DispId(1610809366)]
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBDataObject CurrentItem
        {
            // The current item comes back typed as IBBDataObject rather than CBatchTimesheet. Cast
            // it to reach members specific to a timesheet.
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        //// <summary>
        ////     Get the current interface safety options for the component
        //// </summary>
        //// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9 </version>
        ////// <param name="riid">The interface ID to return restrictions for</param>
        //// <param name="pdwSupportedOptions">The options this object supports</param>
        //// <param name="pdwEnabledOptions">The current values of the options</param>
        public extern virtual void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        /// <summary>
        /// As with GetInterfaceSafetyOptions, the riid parameter is declared as an int rather than
        /// as a GUID.
        /// </summary>
        public extern virtual void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);

        //// <summary>Return the number of items in the collection</summary>
        //// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9 </version>
        public extern virtual int get_Count();

        //// <summary>Get an item from the collection</summary>
        //// <param name="Index">The index of the item requested</param>
        //// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9 </version>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        //// <summary>
        ////     Return an enumerator (used by "for...in" calls)
        //// </summary>
        //// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9 </version>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        extern IEnumerator Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.GetEnumerator();

        /// MetaField property.
        [DispId(33)]
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBMetaField MetaField
        {
            // DispId 33 is fixed by the type library, and late-bound callers rely on it. Changing
            // it breaks dispatch by identifier.
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        ///     NextElement method.
        /// </summary>
        /// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9 </version>
        public extern virtual void NextElement([In][Out][MarshalAs(UnmanagedType.Struct)] ref object v, [In][Out] ref bool bFetched);

        /// <summary>
        /// SkipElements method.
        /// </summary>
        /// <version>  Eltelix.PIA.RE7 Ver 7.9.9.9  </version>
        public extern virtual void SkipElements([In] int l);
    }
}
#pragma warning restore 1591
