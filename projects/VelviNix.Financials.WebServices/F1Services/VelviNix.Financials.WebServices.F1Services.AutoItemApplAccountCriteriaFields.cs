#pragma warning disable 1591

namespace VelviNix.Financials.WebServices.F1Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.F1.Public/Services")]
    public enum AutoItemApplAccountCriteriaFields {
        
        /// <remarks/>
        UserField1,
        
        /// <remarks/>
        UserField2,
        
        /// <remarks/>
        UserField3,
        
        /// <remarks/>
        UserField4,
        
        /// <remarks/>
        UserField5,
        
        /// <remarks/>
        UserField6,
        
        /// <remarks/>
        UserField7,
        
        /// <remarks/>
        UserField8,
        
        /// <remarks/>
        UserField9,
        
        /// <remarks/>
        UserField10,
        
        /// <remarks/>
        UserField11,
        
        /// <remarks/>
        UserField12,
        
        /// <remarks/>
        SelectionCode1,
        
        /// <remarks/>
        SelectionCode2,
        
        /// <remarks/>
        SelectionCode3,
        
        /// <remarks/>
        SelectionCode4,
        
        /// <remarks/>
        SelectionCode5,
        
        /// <remarks/>
        SelectionCode6,
        
        /// <remarks/>
        SelectionCode7,
        
        /// <remarks/>
        SelectionCode8,
        
        /// <remarks/>
        SelectionCode9,
        
        /// <remarks/>
        SelectionCode10,
        
        /// <remarks/>
        SelectionCode11,
        
        /// <remarks/>
        SelectionCode12,
        
        /// <remarks/>
        SelectionCode13,
        
        /// <remarks/>
        SelectionCode14,
        
        /// <remarks/>
        SelectionCode15,
        
        /// <remarks/>
        SelectionCode16,
        
        /// <remarks/>
        SelectionCode17,
        
        /// <remarks/>
        SelectionCode18,
        
        /// <remarks/>
        SelectionCode19,
        
        /// <remarks/>
        SelectionCode20,
        
        /// <remarks/>
        SelectionCode21,
        
        /// <remarks/>
        SelectionCode22,
        
        /// <remarks/>
        SelectionCode23,
        
        /// <remarks/>
        SelectionCode24,
        
        /// <remarks/>
        SelectionCode25,
        
        /// <remarks/>
        SelectionCode26,
        
        /// <remarks/>
        SelectionCode27,
        
        /// <remarks/>
        SelectionCode28,
        
        /// <remarks/>
        SelectionCode29,
        
        /// <remarks/>
        SelectionCode30,
        
        /// <remarks/>
        SelectionCode31,
        
        /// <remarks/>
        SelectionCode32,
        
        /// <remarks/>
        SelectionCode33,
        
        /// <remarks/>
        SelectionCode34,
        
        /// <remarks/>
        SelectionCode35,
        
        /// <remarks/>
        SelectionCode36,
        
        /// <remarks/>
        SelectionCode37,
        
        /// <remarks/>
        SelectionCode38,
        
        /// <remarks/>
        SelectionCode39,
        
        /// <remarks/>
        SelectionCode40,
        
        /// <remarks/>
        AccountNumber,
    }
}

#pragma warning restore 1591
