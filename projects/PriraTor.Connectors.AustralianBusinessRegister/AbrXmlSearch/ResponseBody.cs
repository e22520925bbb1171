namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>What a register search answers with: an entity, a list of them or an exception record.</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public abstract class ResponseBody : INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
