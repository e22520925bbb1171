/*
 * Holds a security caveat's Uri and Name, both marked DataMember so DataContract serialization
 * carries them.
 */
using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	/// <summary>
	/// Security caveat values carried through serialization.
	/// </summary>
	[DataContract]
	public partial class SecurityCaveatInfo : ISecurityCaveatInfo
	{
		#region Constructors

		/// <summary>
		/// Leaves Uri at 0 and Name null until a caller sets them.
		/// </summary>
		public SecurityCaveatInfo()
		{
		}

		#endregion

		[DataMember]
		public int Uri { get; set; }
		[DataMember]
		public string Name { get; set; }
	}
}
