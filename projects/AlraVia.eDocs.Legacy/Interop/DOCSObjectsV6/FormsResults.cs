namespace Interop.DOCSObjectsV6 {
    /// <remarks/>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("1CF0DE67-8CAE-11D1-82A2-0060083F9B01", "Interop.DOCSObjectsV6.FormsResults")]
    public enum FormsResults {
        
        /// <remarks/>
        FR_CANCELLED = 0,
        
        /// <remarks/>
        FR_OK = 1,
        
        /// <remarks/>
        FR_DATACHANGED = 2,
        
        /// <remarks/>
        FR_CLOSED = 4,
        
        /// <remarks/>
        FR_APPLY_TO_ALL = 8,
        
        /// <remarks/>
        FR_IMPORT_LINKS = 16,
        
        /// <remarks/>
        FR_OK_EX = 32,
    }
}
