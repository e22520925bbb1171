/*
 * Copies a TRIM SDK record into a serializable snapshot for the client. The record type goes
 * through RecordTypeInfo.FromRecordType, and the other properties are copied as they are read.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A TRIM record as sent to the client.</summary>
    [DataContract]
    public class RecordInfo : IRecordInfo
    {
        /// <summary>A null record gives null.</summary>
        internal static RecordInfo FromRecord(Interop.TRIMSDK.Record record)
        {
            if (record == null) return null;
            // Each value is read once here, so later changes to the SDK record do not appear in
            // this snapshot.
            return new RecordInfo
            {
                Title = record.Title,
                Uri = record.Uri,
                Number = record.Number,
                IsElectronic = record.IsElectronic,
                IsContainer = record.IsContainer,
                Extension = record.Extension,
                RecordType = RecordTypeInfo.FromRecordType(record.RecordType),
                DateModified = record.DateModified,
                CheckedOutPath = record.CheckedOutPath
            };
        }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int Uri { get; set; }

        [DataMember]
        public string Number { get; set; }

        [DataMember]
        public bool IsElectronic { get; set; }

        [DataMember]
        public bool IsContainer { get; set; }

        [DataMember]
        public string Extension { get; set; }

        /// <summary>
        /// A nested data object built by RecordTypeInfo.FromRecordType, not the SDK record type
        /// itself.
        /// </summary>
        [DataMember]
        public RecordTypeInfo RecordType { get; set; }

        [DataMember]
        public DateTime DateModified { get; set; }

        /// <summary>
        /// Copied as a string; the client receives the path as text.
        /// </summary>
        [DataMember]
        public string CheckedOutPath { get; set; }
    }
}
