/*
 * Describes one POST /BulkLoader import: lists of records and locations, the origin they come
 * from, and switches that tune the load. The switches cover numbering, indexing, contact creation,
 * SQL Server and Oracle load options, and background running. Because the class implements
 * IRequiresRequestStream, ServiceStack does not deserialize the request body into these
 * properties. It hands the raw body over as RequestStream instead, so code handling the request
 * has to read that stream itself. The reply type is BulkLoaderResponse.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Web;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The route has no path variables, so member values arrive through the query string or
    /// RequestStream rather than through URL segments.
    /// </summary>
    [Route("/BulkLoader", Verbs = "POST")]
    [DataContract]
    public class BulkLoader : IReturn<BulkLoaderResponse>, IRequiresRequestStream
    {
        /// <summary>
        /// DataMember sets no Name, so the property name itself is the serialized key. With no
        /// initializer, the list stays null when no records are given.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "RecordsToImport", ParameterType = "path", DataType = "object", IsRequired = false, Verb = "POST", Description = "A list of records to import.")]
        public List<Record> RecordsToImport { get; set; }

        /// <summary>
        /// Same rules as RecordsToImport: there is no initializer, so the list is null when no
        /// locations are given.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "LocationsToImport", ParameterType = "path", DataType = "object", IsRequired = false, Verb = "POST", Description = "A list of locations to import.")]
        public List<Location> LocationsToImport { get; set; }

        /// <summary>
        /// The only member marked IsRequired. The flag documents the requirement in metadata and is
        /// not enforced by this class.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "Origin", ParameterType = "path", DataType = "integer", IsRequired = true, Verb = "POST", Description = "The origin of the records and locations being imported.")]
        public Origin Origin { get; set; }

        /// <summary>
        /// Both relax flags start as false, so the business rules stay in force unless the client
        /// turns them off.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "RelaxBusinessRulesForPerformance", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Specify that you wish to turn off certain intrinsic Content Manager behaviour to spped up performance (eg this will turn off some duplicate checking).")]
        public bool RelaxBusinessRulesForPerformance { get; set; }

        /// <summary>
        /// Set independently of RelaxBusinessRulesForPerformance; either can be true without the
        /// other.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "RelaxRulesForConversion", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Turn off business rules that can be a problem when running imports as part of data conversion")]
        public bool RelaxRulesForConversion { get; set; }

        [DataMember]
        [ApiMember(Name = "UseBulkLoaderRecordNumbering", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether records should use the special BULK loader numbering system, or whether to use the numbering provided with the record type. It should be noted that the Record Type numbering options involves a round trip to the workgroup server and so will not result in the best performance. Default value is true.")]
        public bool UseBulkLoaderRecordNumbering { get; set; }

        /// <summary>
        /// Optional and not validated here; null when omitted.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "NameOfActualSourceData", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "POST", Description = "Name of the actual source object being used.")]
        public string NameOfActualSourceData { get; set; }

        /// <summary>
        /// ApiAllowableValues lists the BulkLoaderCopyMode names in the metadata, and DataType
        /// string shows that the enum travels by name. When the value is omitted, it keeps the
        /// enum's zero value.
        /// </summary>
        [DataMember]
        [ApiAllowableValues("CopyStyle", typeof(BulkLoaderCopyMode))]
        [ApiMember(Name = "CopyStyle", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "POST", Description = "The BulkCopyStyle parameter allows you to increase the performance of document transfers to the Content Manager document store. See the Bulk Loader programming guide for more information.")]
        public BulkLoaderCopyMode CopyStyle { get; set; }

        /// <summary>
        /// False by default, so email recipients produce no contacts unless the client sets this.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "CreateContactsFromEmailRecipients", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether contacts should be created from email recipients.")]
        public bool CreateContactsFromEmailRecipients { get; set; }

        [DataMember]
        [ApiMember(Name = "CreateContactsOnlyForExistingLocations", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating when creating contacts from email recipients, limit contacts to only locations that already exist in the dataset. This prevents creating new 'unknown' locations from email addresses that haven't already been registered for a location.")]
        public bool CreateContactsOnlyForExistingLocations { get; set; }

        [DataMember]
        [ApiMember(Name = "CreateContentIndexEvents", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether the bulk loader should notify the event processor to index the content related to a batch of records. You can create this event notification later using the TRIM User interface if you wish to defer the indexing work.")]
        public bool CreateContentIndexEvents { get; set; }

        [DataMember]
        [ApiMember(Name = "CreateWordIndexEvents", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating how the bulk loader should do word indexing. The records can be indexed by generating an event for the event processor, or directly indexed as part of the bulk loader processAccumluatedData command. If the DoWordIndexing property is set to false, then this property will have no effect.")]
        public bool CreateWordIndexEvents { get; set; }

        /// <summary>
        /// Both word indexing flags start as false. A request that omits them therefore does no
        /// word indexing, and CreateWordIndexEvents has no effect whatever its value.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "DoWordIndexing", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether the bulk loader should perform word indexing for imported records. If word indexing is suppressed, then the records will need to be indexed manually later. This can be done using the Content Manager User interface and selecting the appropriate option for the origin history.")]
        public bool DoWordIndexing { get; set; }

        [DataMember]
        [ApiMember(Name = "ExtractMetadataFromContent", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether content should be examined for metadata when attaching a document to a new record. Basic metadata is obtained from the document title and creations date, however you can get further information such as document properties for openXML docs or EXIF data from JPG files if you enable this option.")]
        public bool ExtractMetadataFromContent { get; set; }

        /// <summary>
        /// Both SQL Server switches start as false, so BULK INSERT runs without CHECK_CONSTRAINTS
        /// or TABLOCK unless they are requested.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "SQLCheckConstraints", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether to enable the CHECK CONSTRAINTS directive during BULK INSERT operations. There is a performance hit when enabling this setting, but it does ensure that table constraints are honoured. The default setting of false can mean that certain unique indexes on tables are not enforced and therefore will need to be fixed manually. Refer to the SQL Server documentation for BULK INSERT for further information.")]
        public bool SQLCheckConstraints { get; set; }

        [DataMember]
        [ApiMember(Name = "SQLServerTableLock", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether to use the TABLOCK command line parameter for the SQL server BULK INSERT command. TABLOCK can improve performance however may cause other user updates to slow down. Refer to the SQL Server documentation for BULK INSERT for further information.")]
        public bool SQLServerTableLock { get; set; }

        /// <summary>
        /// False by default, which assumes the database server can process the intermediate files
        /// directly.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "StreamDataToWorkgroup", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether the intermediate data files need to be streamed up to the workgroup server, or whether the database server is capable of processing them directly.")]
        public bool StreamDataToWorkgroup { get; set; }

        /// <summary>
        /// Relevant only to loads through Oracle SQLLDR; the SQL Server switches above do not apply
        /// there.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "UseOracleDirectPathLoad", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether to use the Oracle Direct Path Load feature when loading data using the Oracle SQLLDR utility. TYpically you would use this if the load is being run while TRIM users are not actively using the system and there is no other concurrent record update activity happening.")]
        public bool UseOracleDirectPathLoad { get; set; }

        /// <summary>
        /// Worked case with the default false: a record in this request that names a location from
        /// the same request as assignee, home or owner will not find that location, because the
        /// location is not yet saved.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "AutoCommitLocations", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "Sets a boolean value indicating whether Locations should be processed immediately. When using the bulkloader for creating locations, it is often difficult to use these locations because the bulkloader approach means the location details are not available for verification purposes until after the batch commit step, which is a call to the ProcessAccumulatedData() method. In particular, using imported locations as: Record Assignee, Record Home or Record Owner, require a location that exists in the database. For a value of true, Locations will be saved to the database as soon as they are encountered, i.e. during the SubmitLocation() method. Searching for the Location will return a result, thus avoiding a duplicate Location from being created. This turns bulkloading off for Locations and the Location is processed in the same way as it would be using the standard Content Manager SDK methods to create a Location. If set to false (default), Locations will be saved to the database when the batch is processed, i.e. after a call to ProcessAccumulatedData(). Searching for the Location prior to this will not yield a successful result.")]
        public bool AutoCommitLocations { get; set; }

        /// <summary>
        /// With the default false, the import runs before the response is returned.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "ProcessInBackground", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "True to return a response immediately and run the import on a background thread.  The history uri is returned in the response so the ServiceAPI may be polled periodically to check when the import has finished.")]
        public bool ProcessInBackground { get; set; }

        [DataMember]
        [ApiMember(Name = "PropertyIds", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "POST", Description = "If all Records use the same (or similar) set of properties then specify the properties to import here to speed parsing of Record objects.")]
        public PropertyIds[] PropertyIds { get; set; }

        [DataMember]
        [ApiMember(Name = "WorkingFolder", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "POST", Description = "An alternate working directory into which the .DAT BULK INSERT files will be created and then subsequently read by the SQL server instance, so the path specified must be accessible to the SQL host machine.")]
        public string WorkingFolder { get; set; }

        /// <summary>
        /// Not a DataMember, so it is never part of the serialized contract. ServiceStack assigns
        /// the raw request body here because the class implements IRequiresRequestStream.
        /// </summary>
        public Stream RequestStream { get; set; }
    }
}
