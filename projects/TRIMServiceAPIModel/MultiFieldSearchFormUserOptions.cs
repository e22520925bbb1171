namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;

    /// <summary>
    /// User options for a multi-field search form, tied to one object type.
    /// </summary>
    public class MultiFieldSearchFormUserOptions
    {
        /// <summary>
        /// fmo - id. Usually a MAIN_OBJECT type.
        /// </summary>
        [DataMember(Name = "MultiFieldSearchFormUserOptionsForObjectType")]
        [ApiAllowableValues("MultiFieldSearchFormUserOptionsForObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "MultiFieldSearchFormUserOptionsForObjectType", DataType = "string", IsRequired = true)]
        public BaseObjectTypes ForObjectType { get; set; }

        /// <summary>
        /// The search form we set the user options on
        /// </summary>
        [DataMember(Name = "MultiFieldSearchFormUserOptionsSearchForm")]
        [ApiMember(Name = "MultiFieldSearchFormUserOptionsSearchForm", DataType = "object", IsRequired = true)]
        public MultiFieldSearchForm SearchForm { get; set; }
    }
}
