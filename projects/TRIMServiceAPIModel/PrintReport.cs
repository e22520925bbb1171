using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{

    /// <summary>
    /// Print a Report for a selection of Main Object types.
    /// </summary>
    [MainActionRoute("PrintToHTML", returnsContent: true)]
    [Api(Description = "Print a Report for a selection of Main Object types.")]
    public class PrintReport : IMainObjectActionRequest, IReturnVoid
    {
        /// <summary>
        /// Resolved report object set by the service; it is not serialized because this class has
        /// no DataContract.
        /// </summary>
        private object _mainObect;


        /// <summary>
        /// Create a new PrintReport or set it to Report type
        /// </summary>
        public PrintReport()
        {
            // Defaults to Report. Without DataContract, every public property is serialized, so q
            // and filter are sent under their own names.
            TrimType = BaseObjectTypes.Report;
        }


        /// <summary>
        /// Hide the TRIM Type from verbose Swagger output
        /// </summary>
        [DataMember(Name = "TrimType")]
        public BaseObjectTypes TrimType { get; set; }


        /// <summary>
        /// Stores the report object the service resolved from Id; null is kept as is.
        /// </summary>
        public void setMainObject(object record)
        {
            _mainObect = record;
        }

        /// <summary>
        /// Null until setMainObject has run.
        /// </summary>
        public object getMainObject()
        {
            return _mainObect;
        }

        /// <summary>
        /// Uri or name of the report.
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "GET", Description = "Uri or name of the report.")]
        public string Id { get; set; }

        /// <summary>
        /// Search expression.
        /// </summary>
        [ApiMember(Name = "q", DataType = "string", IsRequired = false, Verb = "GET", Description = "Enter a search query, e.g. 'all' to get all objects.")]
        public string q { get; set; }

        /// <summary>
        /// Filter expression.
        /// </summary>
        [ApiMember(Name = "filter", DataType = "string", IsRequired = false, Verb = "GET", Description = "Enter a filter clause, e.g. 'extension:txt' to get all 'txt' documents.")]
        public string filter { get; set; }

    }
}
