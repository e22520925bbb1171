using ImageGear.Core;
using System.Collections;
using ImageGear.Formats;

namespace A
{
	/// <summary ctype="ImGearClass">
	/// <para>Derived from ImgcMetadataDictionary, it implements a grow-only metadata
	/// dictionary.</para>
	/// </summary>
	internal class MetadataUserDictionary : MetadataDictionaryBase
	{
		/// <summary>
		/// Holds only IImGearMetadataDictRecord items; GetRecord's cast returns null for anything
		/// else.
		/// </summary>
		private ArrayList records;

        public MetadataUserDictionary ( ImGearMetadataFormats format, string name )
			: base ( format, name )
		{
			records = new ArrayList();
		}

		/// <summary>
		/// Adds a record, replacing any record with the same tag.
		/// </summary>
		/// <param name="record">The record to add.</param>
		public void AddRecord ( IImGearMetadataDictRecord record )
		{
            // Removing before appending keeps at most one record per tag, so FindRecord's first
            // match is always the latest one added.
            for (int index = 0; index < records.Count; index++)
			{
				if (((IImGearMetadataDictRecord)records[index]).Tag == record.Tag)
				{
					records.RemoveAt ( index );
					// Stopping after one removal is enough because the invariant above allows at
					// most one match.
					break;
				}
			}

			// A replaced record moves to the end rather than keeping its old position.
			records.Add ( record );
		}

		protected override IImGearMetadataDictRecord GetRecord ( int index )
		{
			return records[index] as IImGearMetadataDictRecord;
		}

		protected override int GetRecordCount ()
		{
			return records.Count;
		}

    }
}
