namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// A document field of the schema: FieldType is the server's type code (3 number, 8 date, 9 custom, 10 text;
    /// DisplayTypeNo 6 shows a date with its time).
    /// </summary>
    public class FieldProperties
    {
        public string FieldName { get; set; }

        public string DefaultCaption { get; set; }

        public bool Mandatory { get; set; }

        public int FieldLength { get; set; }

        public int FieldType { get; set; }

        public int DisplayTypeNo { get; set; }
    }
}
