/*
 * Holds a location's URI, names, title, person flag, parent organisation name and private phone,
 * copied from a TRIMSDK Location by a static converter. A nested comparer orders locations by
 * display name without regard to case.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public partial class LocationInfo : ILocationInfo
	{
		#region Constructors

		public LocationInfo()
		{
		}

		#endregion

		public int Uri { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		public string FullName { get; set; }
		public bool IsPerson { get; set; }
		public string OrgLocName { get; set; }
		public string PhonePrivate { get; set; }

		/// <summary>
		/// A null te_location gives an empty object. OrgLocName stays null whenever the source has
		/// no OrgLocation, so callers must allow for it.
		/// </summary>
		public static LocationInfo ConvertToLocationInfo(Location te_location)
		{
			LocationInfo loc = new LocationInfo();
			if(te_location != null)
			{
				loc.Uri = te_location.Uri;
				loc.Name = te_location.AssignedToName;
                if (te_location.OrgLocation != null)
				{
					loc.OrgLocName = te_location.OrgLocation.AssignedToName;
				}
				loc.IsPerson = te_location.IsPerson;
				loc.FullName = te_location.FullName;
				loc.Title = te_location.Title;
				loc.PhonePrivate = te_location.PhonePrivate;

			}
			return loc;
				
		}

		public class LocationNameCaseInsensitiveSorter : System.Collections.IComparer
		{
			/// <summary>
			/// Each side uses FullName, or Name if FullName is null or empty. For example, "" with
			/// "Smith" against "Adams, Jo" compares "smith" with "adams, jo", so the second sorts
			/// first.
			/// </summary>
			public int Compare(object o1, object o2)
			{
				LocationInfo loc1 = (LocationInfo)o1;
				LocationInfo loc2 = (LocationInfo)o2;
				string loc1_name = loc1.FullName;
				if(string.IsNullOrEmpty(loc1_name))
				{
					loc1_name = loc1.Name;
				}
				string loc2_name = loc2.FullName;
				if(string.IsNullOrEmpty(loc2_name))
				{
					loc2_name = loc2.Name;
				}

				// Throws if both FullName and Name of either item are null.
				return loc1_name.ToLower().CompareTo(loc2_name.ToLower());
			}
		}
	}
}
