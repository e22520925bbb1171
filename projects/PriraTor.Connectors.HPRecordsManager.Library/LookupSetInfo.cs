/*
 * Holds a lookup set's name and user-set flag, filled from a TRIMSDK KeywordSetDefinition and
 * ordered by a nested case-insensitive comparer.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public partial class LookupSetInfo : ILookupSetInfo
	{
		#region Constructors

		public LookupSetInfo()
		{
		}

		#endregion

		public string Name { get; set; }
		public bool IsUserLookupSet { get; set; }

		/// <summary>
		/// A null te_lookupset gives an object with a null Name and false.
		/// </summary>
		public static LookupSetInfo ConvertToLookupSetInfo(KeywordSetDefinition te_lookupset)
		{
			LookupSetInfo lookup_set_info = new LookupSetInfo();
			if(te_lookupset != null)
			{
				lookup_set_info.Name = te_lookupset.Name;
				lookup_set_info.IsUserLookupSet = te_lookupset.IsUserSet;
			}
			return lookup_set_info;
		}

		public class LocationNameCaseInsensitiveSorter : System.Collections.IComparer
		{
			public int Compare(object o1, object o2)
			{
				LookupSetInfo lookupSet1 = (LookupSetInfo)o1;
				LookupSetInfo lookupSet2 = (LookupSetInfo)o2;

				// Compares the lower-cased Names, for example "b" after "A". A null Name on either
				// side throws.
				return lookupSet1.Name.ToLower().CompareTo(lookupSet2.Name.ToLower());
			}
		}
	}
}
