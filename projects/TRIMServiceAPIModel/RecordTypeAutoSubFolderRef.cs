namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    using ServiceStack;

    #endregion

    /// <summary>
    ///   This object contains the properties that are available on a TRIM RecordTypeAutoSubFolder Object.
    /// 
    ///   When making a request to the server you specify the properties you desire:
    ///   e.g.     http://servername/trim/RecordTypeAutoSubFolder/12345?properties=RecordTypeAutoSubFolderSequenceNumber
    ///   
    ///   If no properties are specified the request will default to returning the 
    ///   URI, DateCreated and Title values.
    ///   
    ///   Make sure when specifying properties that you precede them each with 
    ///   <b>RecordTypeAutoSubFolder</b>
    /// </summary>
    /// <preliminary/>
    [DataContract]
    public class RecordTypeAutoSubFolderRef : TrimChildObject
    {
        private TrimProperty<int> _sequenceNumber;
        private TrimStringProperty _title;

        /// <summary>
        /// Must stay RecordTypeAutoSubFolder so the base class resolves these property ids for this
        /// object kind.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordTypeAutoSubFolder;
        }

        /// <summary>
        ///   Sequence Number
        /// </summary>
        [DataMember(Name = "RecordTypeAutoSubFolderSequenceNumber")]
        [ApiMember(Name = "RecordTypeAutoSubFolderSequenceNumber", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> SequenceNumber
        {
            get
            {
                // As in the other classes, the getter stores back what setPropertyValue returns
                // for the current field.
                _sequenceNumber = this.setPropertyValue<TrimProperty<int>>(_sequenceNumber, PropertyIds.RecordTypeAutoSubFolderSequenceNumber);
                return _sequenceNumber;
            }
            set { _sequenceNumber = value; }
        }

        /// <summary>
        ///   Title of the record.  Often a short summary of its 
        ///   contents. A concise objective title so that users could 
        ///   quickly determine what the record was about and if it was 
        ///   something they wished to open.  Titles should be meaningful 
        ///   to business users and could be supplemented with key data 
        ///   entry fields such as case numbers.  The title should uniquely 
        ///   describe this version of the record and as such is mandatory.
        /// </summary>
        [DataMember(Name = "RecordTypeAutoSubFolderTitle")]
        [ApiMember(Name = "RecordTypeAutoSubFolderTitle", DataType = "string", IsRequired = true)]
        public TrimStringProperty Title
        {
            get
            {
                _title = this.setPropertyValue<TrimStringProperty>(_title, PropertyIds.RecordTypeAutoSubFolderTitle);
                return _title;
            }
            set { _title = value; }
        }
    }
}
