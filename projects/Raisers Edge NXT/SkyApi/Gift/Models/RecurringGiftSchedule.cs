using Newtonsoft.Json;
using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	/// <summary>
	/// Represents a recurring gift schedule.
	/// </summary>
	public class RecurringGiftSchedule
	{
		/// <summary>
		/// Gets or sets the date that the recurring schedule ends.
		/// </summary>
		[JsonProperty(PropertyName = "end_date")]
		public DateTime? EndDate { get; set; }
		
		/// <summary>
		/// Gets or sets the frequency with which donations occur.
		/// </summary>
		[JsonProperty(PropertyName = "frequency")]
		public string Frequency { get; set; }

		/// <summary>
		/// Gets or sets the date the recurring schedule begins.
		/// </summary>
		[JsonProperty(PropertyName = "start_date")]
		public DateTime StartDate { get; set; }
	}
}
