/*
 * Describes an ActivityEscalation child object as a ServiceStack request posted to
 * /ActivityEscalation and serialized as a data contract. Each public property wraps a private
 * backing field. Reading a property passes that field and its PropertyIds entry through
 * setPropertyValue and keeps the result. Writing a property only stores the value. Every wire name
 * in DataMember and ApiMember is the type name plus the property name, so renaming a C# property
 * does not change its JSON key.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ActivityEscalation", "POST")]
    [Api(Description="Update a ActivityEscalation object.", BodyParameter=0)]
    [DataContract]
    public class ActivityEscalation : TrimChildObject
    {
        /// <summary>
        /// The fields start null and are only meant to be read through their getters, which replace
        /// each field with setPropertyValue's result before returning it.
        /// </summary>
        TrimDateTime _dateEscalationDue;
        TrimStringProperty _description;
        LocationRef _escalateTo;
        TrimProperty<long> _waitingPeriod;
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ActivityEscalation;
        }
        /// <summary>Gets\Sets the date escalation due.</summary>
        /// <value>The date escalation due.</value>
        [DataMember(Name="ActivityEscalationDateEscalationDue")]
        [ApiMember(Name="ActivityEscalationDateEscalationDue", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateEscalationDue
        {
            get
            {
                // The call's result is written back into the field, so the next read passes this
                // stored value to setPropertyValue, not the earlier one.
                _dateEscalationDue = this.setPropertyValue<TrimDateTime>(_dateEscalationDue, PropertyIds.ActivityEscalationDateEscalationDue);
                return _dateEscalationDue;
            }
            set
            {
                // The setter stores the value as given; setPropertyValue runs only on the next
                // get.
                _dateEscalationDue = value;
            }
        }
        /// <summary>Gets\Sets the Escalation Description.</summary>
        /// <value>The description.</value>
        [DataMember(Name="ActivityEscalationDescription")]
        [ApiMember(Name="ActivityEscalationDescription", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.ActivityEscalationDescription);
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        /// <summary>Gets\Sets the name of escalation to used when waiting period expires.</summary>
        /// <value>The escalate to.</value>
        [DataMember(Name="ActivityEscalationEscalateTo")]
        [ApiMember(Name="ActivityEscalationEscalateTo", DataType="object", IsRequired=true)]
        public LocationRef EscalateTo
        {
            // EscalateTo and WaitingPeriod are marked IsRequired=true with no Verb. The two
            // properties above are optional and carry Verb="GET" in their API metadata.
            get
            {
                _escalateTo = this.setPropertyValue<LocationRef>(_escalateTo, PropertyIds.ActivityEscalationEscalateTo);
                return _escalateTo;
            }
            set
            {
                _escalateTo = value;
            }
        }
        /// <summary>Gets\Sets how long to wait before dealing with an overdue action.</summary>
        /// <value>The waiting period.</value>
        [DataMember(Name="ActivityEscalationWaitingPeriod")]
        [ApiMember(Name="ActivityEscalationWaitingPeriod", DataType="integer", IsRequired=true)]
        public TrimProperty<long> WaitingPeriod
        {
            get
            {
                // The waiting period is a TrimProperty<long>, which the API metadata documents as
                // an integer.
                _waitingPeriod = this.setPropertyValue<TrimProperty<long>>(_waitingPeriod, PropertyIds.ActivityEscalationWaitingPeriod);
                return _waitingPeriod;
            }
            set
            {
                _waitingPeriod = value;
            }
        }
    }
}
