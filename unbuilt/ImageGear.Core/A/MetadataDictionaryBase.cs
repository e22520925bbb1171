using ImageGear.Formats;
using ImageGear.Core;

namespace A
{
	/// <summary>
	/// An abstract base class that stores a metadata dictionary.
	/// </summary>
	internal abstract class MetadataDictionaryBase
	{
		/// <summary>
		/// The metadata format of the dictionary.
		/// </summary>
		public ImageGear.Formats.ImGearMetadataFormats Format;

		/// <summary>
		/// A friendly name for <b>metadata</b>.
		/// </summary>
		public string Name;

		/// <summary>
		/// Get the I'th record of the metadata dictionary.
		/// </summary>
		/// <param name="index">The index of the metadata dictionary record to retrieve.</param>
		/// <returns></returns>
		protected abstract ImageGear.Core.IImGearMetadataDictRecord GetRecord(int index);

		/// <summary>
		/// Get the number of records in the metadata dictionary.
		/// </summary>
		/// <returns></returns>
		protected abstract int GetRecordCount();

		/// <summary>
		/// Base constructor.
		/// </summary>
		/// <param name="format">Metadata format.</param>
		/// <param name="name">A friendly name for the metadata dictionary.</param>
		public MetadataDictionaryBase ( ImageGear.Formats.ImGearMetadataFormats format, string name )
		{
			// Format is the key LookUp and FormatName match on; Name is what FormatName returns.
			this.Format = format;
			this.Name = name;
		}

        /// <summary>
        /// Look for a metadata record using it's tag.
        /// </summary>
        /// <param name="tag">The tag to search for.</param>
        /// <returns></returns>
		public ImageGear.Core.IImGearMetadataDictRecord FindRecord ( int tag )
		{
			// Stays null when no record matches or the dictionary is empty; callers test for null
			// to fall through to the next dictionary.
			ImageGear.Core.IImGearMetadataDictRecord result = null;
			ImageGear.Core.IImGearMetadataDictRecord record;
			int count = this.GetRecordCount();
			// Linear scan from index zero, so with duplicate tags the first record wins and cost
			// grows with the record count.
			for (int index = 0; index < count; index++)
			{
				record = this.GetRecord(index);
				if (record.Tag == tag)
				{
					result = record;
					break;
				}
			}
			return result;
		}
	}
}
