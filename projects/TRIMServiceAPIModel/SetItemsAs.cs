using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Allows you to set the list of items attached to this label (for the specified object type) to correspond to array passed in. You should only use this function for main object types that implement the ITrimLabels interface.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Allows you to set the list of items attached to this label (for the specified object type) to correspond to array passed in. You should only use this function for main object types that implement the ITrimLabels interface.")]
    [DataContract]
    public class SetItemsAs : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SetItemsAs()
        {
            // Fixed to UserLabel. forObjectType below names the kind of item attached, not the
            // label itself.
            TrimType = BaseObjectTypes.UserLabel;
        }

        /// <summary>
        /// Object type
        /// </summary>
        [ApiAllowableValues("SetItemsAsforObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "SetItemsAsforObjectType", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetItemsAsforObjectType")]
        public BaseObjectTypes forObjectType
        {
            // Sent as the enum name string, as the allowable-values list is built from
            // BaseObjectTypes.
            get;
            set;
        }
        /// <summary>
        /// Array
        /// </summary>
        [ApiMember(Name = "SetItemsAsobjectUriList", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetItemsAsobjectUriList")]
        public long[] objectUriList
        {
            // Uris of objects of forObjectType; the label's items are set to match this array. It
            // may be null because the parameter is optional.
            get;
            set;
        }

  }



}
