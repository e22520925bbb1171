using System;

namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// The Records Management details given with a classification; unset fields are left as they are.
    /// </summary>
    public class ClassifyInfo
    {
        public DateTime? DocDate;
        public string Accession;
        public string Addressee;
        public int? CyclePeriod;
        public string Essential;
        public string Establishment;
        public DateTime? LastReviewDate;
        public DateTime? NextReviewDate;
        public string Originator;
        public DateTime? ReceivedDate;
        public string RSI;
        public string SentTo;
        public string Status;
        public DateTime? StatusDate;
        public string Storage;
        public string Subject;
    }
}
