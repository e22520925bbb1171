using System;
using System.Collections.Generic;
using System.Globalization;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// What a new document or revision is given: its metadata, field values, indexes (DAS index strings), notes and
    /// the compound document it joins.
    /// </summary>
    public class CreateDocInfo
    {
        public string Precis { get; set; }

        public string Author { get; set; }

        /// <summary>Today when not set.</summary>
        public DateTime? DocumentDate { get; set; }

        /// <summary>Null or 0 takes the class from the file extension.</summary>
        public long? ClassID { get; set; }

        /// <summary>The CMIS quick-add profile the document is created with.</summary>
        public long? QuickAddProfileId { get; set; }

        public List<FieldValue> Fields { get; set; } = new List<FieldValue>();

        public IList<string> Indexes { get; set; } = new List<string>();

        public List<DocumentNote> Notes { get; set; } = new List<DocumentNote>();

        public ParentDocument ParentCompoundDocument { get; set; }

        public bool LockDocument { get; set; }

        /// <summary>
        /// Sets a field from its text: a system field's value goes to the document's own property, any other to
        /// Fields, typed as the field (numbers as long, dates as DateTime).
        /// </summary>
        public void SetFieldValue(DocumentFieldDefinition definition, string text)
        {
            switch (definition.Field)
            {
                case SystemDocumentFields.Precis:
                    Precis = text;
                    return;
                case SystemDocumentFields.Author:
                    Author = text;
                    return;
                case SystemDocumentFields.DocumentDate:
                    DocumentDate = ParseDate(text);
                    return;
                case SystemDocumentFields.Class:
                    ClassID = long.Parse(text, CultureInfo.InvariantCulture);
                    return;
            }

            object value = text;
            switch (definition.DataType)
            {
                case DocumentFieldTypes.Number:
                    value = long.Parse(text, CultureInfo.InvariantCulture);
                    break;
                case DocumentFieldTypes.Date:
                case DocumentFieldTypes.DateTime:
                    value = ParseDate(text);
                    break;
            }
            Fields.Add(new FieldValue { Defintion = definition, Caption = definition.Caption, Value = value });
        }

        private static DateTime ParseDate(string text)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.Parse(text, CultureInfo.CurrentCulture);
        }
    }
}
