/*
 * Holds a bitmap's file name, name, extension, size, store id, electronic store and modification
 * date as a POST body for /ReportBitmap. Unlike the child objects above, it derives from
 * TrimMainObject and declares IReturn<ReportBitmapsResponse>, which tells ServiceStack clients
 * which response type to expect. Getters reassign their fields from setPropertyValue as elsewhere.
 * Only BitmapFileName and Name lack Verb = GET, and Name is the one required member.
 */
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel.Messages;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// These attributes are written without spaces around the equals signs, which changes nothing
    /// in their meaning.
    /// </summary>
    [Route("/ReportBitmap", Verbs = "POST")]
    [ApiAttribute("Update a ReportBitmap object.", BodyParameter = 0)]
    [DataContract]
    public class ReportBitmap : TrimMainObject, IReturn<ReportBitmapsResponse>
    {
        TrimStringProperty _bitmapFileName;
        TrimDateTime _dateModified;
        ElectronicStoreRef _eStore;
        TrimStringProperty _extension;
        TrimStringProperty _name;
        /// <summary>
        /// Size is held as TrimProperty&lt;long&gt; but documented as integer, so a value beyond
        /// the int range still fits the field.
        /// </summary>
        TrimProperty<long> _size;
        TrimStringProperty _storeId;

        protected override BaseObjectTypes getTrimType()
        {
            // Reports ReportBitmap as the object kind to the TrimMainObject base.
            return BaseObjectTypes.ReportBitmap;
        }

        [DataMember(Name="ReportBitmapBitmapFileName")]
        [ApiMember(Name="ReportBitmapBitmapFileName", DataType="string", IsRequired=false)]
 

            public TrimStringProperty BitmapFileName 
        { 
            
            get
            {
                // BitmapFileName has no Verb on its ApiMember, unlike the store-related members
                // below, so its documentation is not tied to GET.
                _bitmapFileName = setPropertyValue(_bitmapFileName, PropertyIds.ReportBitmapBitmapFileName);
                return _bitmapFileName;
            }
            set { _bitmapFileName = value; }
 }
        [DataMember(Name="ReportBitmapDateModified")]
        [ApiMember(Name="ReportBitmapDateModified", DataType="object", IsRequired=false, Verb="GET")]

            public TrimDateTime DateModified 
        { 
            
            get
            {
                _dateModified = setPropertyValue(_dateModified, PropertyIds.ReportBitmapDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
 }
        [DataMember(Name="ReportBitmapEStore")]
        [ApiMember(Name="ReportBitmapEStore", DataType="object", IsRequired=false, Verb="GET")]

            public ElectronicStoreRef EStore 
        { 
            
            get
            {
                _eStore = setPropertyValue(_eStore, PropertyIds.ReportBitmapEStore);
                return _eStore;
            }
            set { _eStore = value; }
 }
        [DataMember(Name="ReportBitmapExtension")]
        [ApiMember(Name="ReportBitmapExtension", DataType="string", IsRequired=false, Verb="GET")]

            public TrimStringProperty Extension 
        { 
            
            get
            {
                _extension = setPropertyValue(_extension, PropertyIds.ReportBitmapExtension);
                return _extension;
            }
            set { _extension = value; }
 }
        /// <summary>
        /// Name is the only member marked IsRequired here. It is a documentation flag only, and the
        /// setter accepts any value.
        /// </summary>
        [DataMember(Name="ReportBitmapName")]
        [ApiMember(Name="ReportBitmapName", DataType="string", IsRequired=true)]
 

            public TrimStringProperty Name 
        { 
            
            get
            {
                _name = setPropertyValue(_name, PropertyIds.ReportBitmapName);
                return _name;
            }
            set { _name = value; }
 }
        [DataMember(Name="ReportBitmapSize")]
        [ApiMember(Name="ReportBitmapSize", DataType="integer", IsRequired=false, Verb="GET")]

            public TrimProperty<long> Size 
        { 
            
            get
            {
                // The long wrapper is passed to setPropertyValue with ReportBitmapSize and the
                // result kept in _size.
                _size = setPropertyValue(_size, PropertyIds.ReportBitmapSize);
                return _size;
            }
            set { _size = value; }
 }
        [DataMember(Name="ReportBitmapStoreId")]
        [ApiMember(Name="ReportBitmapStoreId", DataType="string", IsRequired=false, Verb="GET")]

            public TrimStringProperty StoreId 
        { 
            
            get
            {
                // StoreId is a plain string field, separate from EStore, so the two are read
                // through separate setPropertyValue calls.
                _storeId = setPropertyValue(_storeId, PropertyIds.ReportBitmapStoreId);
                return _storeId;
            }
            // Stores the value directly, like every setter in this file.
            set { _storeId = value; }
 }

    }
}
