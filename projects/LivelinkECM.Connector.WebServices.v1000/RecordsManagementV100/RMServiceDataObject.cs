/*
 * A base for records-management data that implements INotifyPropertyChanged, so a derived type can
 * tell listeners of a change by calling RaisePropertyChanged with the property's name.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100
{
    /// <summary>
    /// Base of the records-management data classes, which report their changes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMServiceDataObject : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // When nothing has subscribed, the null-conditional call does nothing, so raising an
            // event before anyone listens throws no exception.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
