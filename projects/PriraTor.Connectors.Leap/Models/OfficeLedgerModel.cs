using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
	/// <summary>
	/// Aggregate office ledger response for a matter, made up of the filtered row lists plus
	/// summary balances.
	/// </summary>
	[DataContract]
	public class OfficeLedgerModel
	{
		/// <summary>
		/// Filtered matter transactions. Null when the service omits the list.
		/// </summary>
		[DataMember(Name = "OfficeLedgerMatterList", EmitDefaultValue = false)]
		// List of filtered matter items
		public List<OfficeLedgerMatterModel> OfficeLedgerMatterList { get; set; }

		/// <summary>
		/// Filtered history entries.
		/// </summary>
		[DataMember(Name = "OfficeLedgerHistoryList", EmitDefaultValue = false)]
		// List of filtered ledger history items
		public List<OfficeLedgerHistoryModel> OfficeLedgerHistoryList { get; set; }

		/// <summary>
		/// Shown in the funds to receive column.
		/// </summary>
		[DataMember(Name = "OfficeLedgerUnpaidAnticipatedDisbursements", EmitDefaultValue = false)]
		// sum of unpaid anticipated disbursements
		// This value is used to display on the ledger in the Funds to receive column
		public double? OfficeLedgerUnpaidAnticipatedDisbursements { get; set; }

		/// <summary>
		/// A credit balance is returned only when one exists. The payment modal can then apply it
		/// to a take from credit item.
		/// </summary>
		[DataMember(Name = "OfficeLedgerCreditsBalance", EmitDefaultValue = false)]
		// current credit balance (where all unfinalised firm take from credit items are included)
		// the return of this value will notify user if there is an available credit balance
		// if so, they can be automatically applied to the take from credit item within the payment modal
		public double? OfficeLedgerCreditsBalance { get; set; }

		/// <summary>
		/// The retainer balance is carried here rather than on a separate trust call.
		/// </summary>
		[DataMember(Name = "TrustRetainerBalance", EmitDefaultValue = false)]
		// current balance of the matter retainer
		// Returned under the existing matter trust retainer call, moved from there to uphold the layering
		public double? TrustRetainerBalance { get; set; }

		/// <summary>
		/// Null when no rapid pay country applies.
		/// </summary>
		[DataMember(Name = "RapidPayCountryCode", EmitDefaultValue = false)]
		// integer of the rapid pay country code if one exists
		public int? RapidPayCountryCode { get; set; }

		/// <summary>
		/// A false value is dropped on serialization, so a missing flag and false look the same to
		/// the receiver.
		/// </summary>
		[DataMember(Name = "IsLedgerShared", EmitDefaultValue = false)]
		// boolean to determine if invoices matters user has been allocated can been financially shared (financial info)
		// if they can be shared the value will return true, if they are forbidden for sharing, the value returning will be false
		public bool? IsLedgerShared { get; set; }
	}
}
