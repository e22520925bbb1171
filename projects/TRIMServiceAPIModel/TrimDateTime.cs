using System;
using System.Linq;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
	{
	#region TrimDateTime

	/// <summary>
	/// Encapsulates a DateTime in Service.
	/// </summary>
	[DataContract]
	public class TrimDateTime : ITrimProperty
		{
		/// <summary>
		/// These flags are serialized with the date. The conversion operators below never set them,
		/// so they stay false unless assigned.
		/// </summary>
		[DataMember]
		public bool IsClear { get; set; }
		[DataMember]
		public bool IsTimeClear { get; set; }
		[DataMember]
		public DateTime? DateTime { get; set; }

		/// <summary>
		/// Perform an implicit conversion from TrimDateTime to DateTime.
		/// </summary>
		/// <param name="value">A TrimDateTime to return.</param>
		/// <returns>The result of the implicit conversion</returns>
		public static implicit operator DateTime(TrimDateTime value)
			{
			// A null wrapper throws NullReferenceException, and a wrapper with no DateTime throws
			// InvalidOperationException; check DateTime.HasValue first.
			return ( value.DateTime.Value );
			}

		/// <summary>
		/// Perform an implicit conversion from DateTime to TrimDateTime.
		/// </summary>
		/// <param name="value">A d ateTime to return.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator TrimDateTime(DateTime value)
			{
			// IsClear and IsTimeClear stay false, and StringValue stays null.
			return ( new TrimDateTime() { DateTime = value } );
			}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
			{
			// Prefers the typed date, then StringValue, then an empty string, so the result is
			// never null.
			if ( DateTime.HasValue )
				return DateTime.ToString()??"";
			else
				return StringValue??"";
			}
		}
	#endregion TrimDateTime
	}
