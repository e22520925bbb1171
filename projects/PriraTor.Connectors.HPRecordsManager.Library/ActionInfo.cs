using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A TRIM action definition as sent to the client.</summary>
    [DataContract]
    public class ActionInfo : IActionInfo
    {
        /// <summary>A null action gives null.</summary>
        internal static ActionInfo FromActionDef(Interop.TRIMSDK.ActionDef action)
        {
            if (action == null) return null;
            return new ActionInfo { ActionName = action.ActionName, RespLocation = LocationInfo.FromLocation(action.RespLocation) };
        }

        [DataMember]
        public string ActionName { get; set; }

        [DataMember]
        public ILocationInfo RespLocation { get; set; }
    }
}
