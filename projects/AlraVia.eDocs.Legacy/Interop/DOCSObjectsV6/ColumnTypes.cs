namespace Interop.DOCSObjectsV6 {
    /// <remarks/>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("1CF0DE67-8CAE-11D1-82A2-0060083F9B01", "Interop.DOCSObjectsV6.ColumnTypes")]
    public enum ColumnTypes {
        
        /// <remarks/>
        CT_VARCHAR = 0,
        
        /// <remarks/>
        CT_DATE = 1,
        
        /// <remarks/>
        CT_TIME = 2,
        
        /// <remarks/>
        CT_INTEGER = 4,
        
        /// <remarks/>
        CT_DATETIME = 8,
        
        /// <remarks/>
        CT_MULTIVALUE = 128,
    }
}
