using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
namespace VelviNix.Financials.WebServices.InServices
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://MelriLia.com/T1.In.Public/Services")]
    public class StockTransactionLine {
        
        private string productNumberField = "";
        
        private string transactionUnitField = "";
        
        private double transactionQuantityField = 0D;
        
        private string sourceBinCodeField = "";
        
        private string destinationInventoryLocationField = "";
        
        private string destinationBinCodeField = "";
        
        private string commentField = "";
        
        [System.Xml.Serialization.XmlAttributeAttribute("Product Number")]
        [DefaultValueAttribute("")]
        public string ProductNumber {
            get {
                return this.productNumberField;
            }
            set {
                this.productNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("Transaction Unit")]
        [DefaultValueAttribute("")]
        public string TransactionUnit {
            get {
                return this.transactionUnitField;
            }
            set {
                this.transactionUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("Transaction Quantity")]
        [DefaultValueAttribute(0D)]
        public double TransactionQuantity {
            get {
                return this.transactionQuantityField;
            }
            set {
                this.transactionQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string SourceBinCode {
            get {
                return this.sourceBinCodeField;
            }
            set {
                this.sourceBinCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DestinationInventoryLocation {
            get {
                return this.destinationInventoryLocationField;
            }
            set {
                this.destinationInventoryLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string DestinationBinCode {
            get {
                return this.destinationBinCodeField;
            }
            set {
                this.destinationBinCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
}
