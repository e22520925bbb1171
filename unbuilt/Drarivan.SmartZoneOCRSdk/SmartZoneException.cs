/*
 * Serializable base exception that carries an optional integer error number beside its message;
 * all constructors are protected, so only derived types can create one.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace Drarivan.SmartZoneOCRSdk
{
	#region SmartZoneException Class

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SmartZoneException : ApplicationException
	{
		#region SmartZoneException Constructors

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected int localErrorNumber = 0;

		/// <summary>
		/// Returns the stored code, which stays 0 unless a numbered constructor set it; derived
		/// types may override it.
		/// </summary>
		internal virtual int Number => this.localErrorNumber;

		protected SmartZoneException()
		{ }

		protected SmartZoneException( int Number )
		{
			this.localErrorNumber = Number;
		}


		protected SmartZoneException( string Message )
			: base( Message )
		{ }

		protected SmartZoneException( int Number, string Message )
			: base( Message )
		{
			this.localErrorNumber = Number;
		}

		/// <summary>
		/// Wraps an inner exception; the error number remains 0.
		/// </summary>
		protected SmartZoneException( string Message, Exception Innerexception )
			: base( Message, Innerexception )
		{ }

		/// <summary>
		/// Restores base exception state only; the error number is not read from info, so it stays
		/// 0.
		/// </summary>
		protected SmartZoneException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{ }
		#endregion
	}
	#endregion
}
