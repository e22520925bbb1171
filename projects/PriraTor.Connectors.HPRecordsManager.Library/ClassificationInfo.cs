/*
 * Holds a classification's URI, name, series number and title, filled from a TRIMSDK
 * Classification by a static converter and ordered by a nested case-insensitive comparer.
 */
using System;
using System.Runtime.Serialization;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
	[DataContract]
	public partial class ClassificationInfo : IClassificationInfo
	{
		public int Uri { get; private set; }
		public string Name { get; set; }
		public string SeriesNumber { get; private set; }
		public string Title { get; private set; }

		public ClassificationInfo()
		{
		}
		public ClassificationInfo(int uri, string name)
		{
			this.Uri = uri;
			this.Name = name;
		}
		/// <summary>
		/// A null te_class gives an empty object with Uri 0 and null strings. Convert.ToInt32
		/// throws if the source Uri does not fit in an int.
		/// </summary>
		public static ClassificationInfo ConvertToClassificationInfo(Classification te_class)
		{
			var class_info = new ClassificationInfo();
			if(te_class != null)
			{
				class_info.Uri = Convert.ToInt32(te_class.Uri);
				class_info.Name = te_class.Name;
				class_info.SeriesNumber = te_class.IdNumber;
				class_info.Title = te_class.Title;
			}
			return class_info;
		}

		public class ClassificationIdNumberCaseInsensitiveSorter : System.Collections.IComparer
		{
			public int Compare(object o1, object o2)
			{
				ClassificationInfo l1 = (ClassificationInfo)o1;
				ClassificationInfo l2 = (ClassificationInfo)o2;
				// Both values are lower-cased first, so "B1" and "a2" compare as "b1" and "a2",
				// and "a2" sorts first. A null SeriesNumber throws.
				return l1.SeriesNumber.ToLower().CompareTo(l2.SeriesNumber.ToLower());
			}
		}
	}
}
