/*
 * Adds an IdNumber alias and a null-tolerant factory that builds a ClassificationInfo from a TRIM
 * SDK classification.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class ClassificationInfo
    {
        /// <summary>
        /// IdNumber has no storage of its own and always reads SeriesNumber.
        /// </summary>
        public string IdNumber => SeriesNumber;

        /// <summary>A null classification gives null.</summary>
        internal static ClassificationInfo FromClassification(Interop.TRIMSDK.Classification classification)
        {
            return classification == null ? null : ConvertToClassificationInfo(classification);
        }
    }
}
