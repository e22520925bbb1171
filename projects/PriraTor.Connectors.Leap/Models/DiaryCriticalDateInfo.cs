using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Offset settings for a critical date on a task. Offset stays nullable so that an unset value
    /// is left out of the JSON instead of being sent as zero.
    /// </summary>
    [DataContract]
    public class DiaryCriticalDateInfo
    { 
        /// <summary>
        /// The offset time unit which can either be None, Day or Business Day.  None uses the DateToUse value.  Day or Business Day UseDate value to calculate the new date.  A negative Offset will substract the offset from the Base Date.  When Zero or None is selected and Offset is Zero then the BaseDate will be used as the new date.
        /// </summary>
        [DataMember(Name="offsetUnit", EmitDefaultValue=false)]
        public Nullable<OffsetUnitEnum> OffsetUnit { get; set; }
    

        /// <summary>
        /// ID of the critical date type, can be used instead od Label or Description for filtering
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// The number offset to be applied to the Base Date value.  A negative offset will deduct the offset from the Base Date.
        /// </summary>
        [DataMember(Name="offset", EmitDefaultValue=false)]
        public Nullable<int> Offset { get; set; }

        /// <summary>
        /// Allowed values of OffsetUnit
        /// </summary>
        public enum OffsetUnitEnum : int
        {
            /// <summary>
            /// OffsetUnit is serialized as an integer from 0 to 4. The names do not say which
            /// number means None, Day or Business Day.
            /// </summary>
            NUMBER_0 = 0,
            NUMBER_1 = 1,
            NUMBER_2 = 2,
            NUMBER_3 = 3,
            NUMBER_4 = 4,
        }
    }
}
