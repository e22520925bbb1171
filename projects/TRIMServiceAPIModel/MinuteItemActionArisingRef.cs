using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This is a child object, not a main object reference. Its fields are read lazily through the
    /// base class in the same way.
    /// </summary>
    [DataContract]
    public class MinuteItemActionArisingRef : TrimChildObject
    {
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _sequenceNumber;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _title;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // Identifies this child as an action arising for the base class.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.MinuteItemActionArising;
        }

		/// <summary>
        /// Gets or sets the sequence number of the action arising.
        /// </summary>
        /// <value>
        /// The 'SequenceNumber' property of the MinuteItemActionArising RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemActionArisingSequenceNumber")]
        [ApiMember(Name="MinuteItemActionArisingSequenceNumber", DataType="integer", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> SequenceNumber 
		{ 
			get 
			{
				// The sequence number has no Verb restriction in its docs, so it is documented as
				// settable.
				this._sequenceNumber = base.setPropertyValue(this._sequenceNumber, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemActionArisingSequenceNumber);
				return this._sequenceNumber;
			}
			set { this._sequenceNumber = value; }
		}

		/// <summary>
        /// Gets or sets the title of an action arising.
        /// </summary>
        /// <value>
        /// The 'Title' property of the MinuteItemActionArising RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemActionArisingTitle")]
        [ApiMember(Name="MinuteItemActionArisingTitle", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Title 
		{ 
			get 
			{
				// Verb="GET" documents the title as read-only, unlike SequenceNumber.
				this._title = base.setPropertyValue(this._title, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemActionArisingTitle);
				return this._title;
			}
			set { this._title = value; }
		}
    }
}
