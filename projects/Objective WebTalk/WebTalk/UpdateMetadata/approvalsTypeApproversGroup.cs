using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.UpdateMetadata
{
    [GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public partial class approvalsTypeApproversGroup : object, INotifyPropertyChanged
    {

        private string idObjectField;

        public string idObject
        {
            get
            {
                return this.idObjectField;
            }
            set
            {
                this.idObjectField = value;
                this.RaisePropertyChanged("idObject");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
