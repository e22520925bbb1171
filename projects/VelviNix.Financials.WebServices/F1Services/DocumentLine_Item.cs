/*
 * Holds one line of a document, written entirely as XML attributes on a single element with no
 * children. Document_Item keeps these in its Lines array, so a line only travels inside a
 * document, and the whole file nests as file, then document, then line.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentLine_Item
    {
        private int lineSeqNbrField;
        private string ledgerCodeField;
        private string accountNbrField;
        private string narration1Field;
        private string dueDateField;
        private double baseAmountField;
        private string vatTypeField;
        private string vatRateCodeField;
        private double vatRateAmountField;

        /// <summary>
        /// LineSeqNbr is an int, so it is always written; a line whose number was never set goes
        /// out as LineSeqNbr="0", and callers that number lines must set it explicitly.
        /// </summary>
        [XmlAttributeAttribute()]
        public int LineSeqNbr
        {
            get { return this.lineSeqNbrField; }
            set { this.lineSeqNbrField = value; }
        }

        [XmlAttributeAttribute()]
        public string LedgerCode
        {
            get { return this.ledgerCodeField; }
            set { this.ledgerCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public string AccountNbr
        {
            get { return this.accountNbrField; }
            set { this.accountNbrField = value; }
        }

        [XmlAttributeAttribute()]
        public string Narration1
        {
            get { return this.narration1Field; }
            set { this.narration1Field = value; }
        }

        /// <summary>
        /// DueDate is plain text, so whatever string is set goes out unchecked, with no date
        /// parsing or formatting by the serializer; a null value drops the attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public string DueDate
        {
            get { return this.dueDateField; }
            set { this.dueDateField = value; }
        }

        /// <summary>
        /// The amounts are doubles, written in invariant culture with a dot separator, so 1234.5
        /// goes out as "1234.5". An amount that was never set still appears as 0, because value
        /// types cannot be left out the way null strings are.
        /// </summary>
        [XmlAttributeAttribute()]
        public double BaseAmount
        {
            get { return this.baseAmountField; }
            set { this.baseAmountField = value; }
        }

        [XmlAttributeAttribute()]
        public string VatType
        {
            get { return this.vatTypeField; }
            set { this.vatTypeField = value; }
        }

        [XmlAttributeAttribute()]
        public string VatRateCode
        {
            get { return this.vatRateCodeField; }
            set { this.vatRateCodeField = value; }
        }

        [XmlAttributeAttribute()]
        public double VatRateAmount
        {
            get { return this.vatRateAmountField; }
            set { this.vatRateAmountField = value; }
        }
    }
}
