using ImageGear.Formats;
using System.Collections;

namespace ImageGear.Core
{
	/// <summary ctype="ImGearClass">
	/// <para>Class ImGearMetadataDictionary is a global object that stores metadata dictionaries.</para>
	/// </summary>
	public class ImGearMetadataDictionary
	{
		private ImGearMetadataDictionary()
		{
		}

        
		internal static A.MetadataDictionaryBase[] fixedDictionaries; // listOfMetadataDictionaries

		// The DICOM dictionary is a special case. It can be
		// big.
		internal static A.MetadataDictionaryBase dicomDictionary; // DICOM

        //The user dictionary can grow as new metadata
		//dictionaries are added or having metadata records added to
		//them via ImGearMetadataDictionary.AddRecord.
		internal static ArrayList userDictionaries; // lstofUserDictionaries


		static ImGearMetadataDictionary()
		{
			// Runs once before first use of any static member; it is expected to fill the fixed,
			// DICOM and user dictionary fields.
			A.NCB.B ();
		}

		/// <summary ctype="ImGearMethod">
		/// <para>Finds a record in a metadata dictionary.</para>
		/// </summary>
		/// <param name="format">[I] The metadata source format.</param>
		/// <param name="tag">[I] The metadata tag to search for.</param>
		/// <returns>
		/// <para>An interface to the metadata dictionary record structure to store the found
		/// record.</para>
		/// </returns>
		/// <example ctype="ImGearMethod">
		/// <para>Use the LookUp method to find out the data type of a particular metadata record.</para>
		/// </example>
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.AddRecord" />
		public static IImGearMetadataDictRecord LookUp ( ImGearMetadataFormats format, int tag )
		{
			A.MetadataDictionaryBase object2; // object

			// User dictionaries are searched first, so an added record overrides a built-in one
			// with the same tag for that format.
			if ( userDictionaries != null )
			{
				if ( userDictionaries.Count > 0 )
				{
					for (int i = 0; i < userDictionaries.Count; i++ )
					{
						A.MetadataUserDictionary object3; // listOfUserDictionaries

						object3 = (A.MetadataUserDictionary)userDictionaries[i];
						if ( object3.Format == format )
						{
							IImGearMetadataDictRecord metadataRecord; // loc_dictionaryRecord

							metadataRecord = object3.FindRecord ( tag );
							if ( metadataRecord != null )
							{
                                return metadataRecord;
							}
						}
					}
				}
			}

			// DICOM is served only from its own dictionary; the fixed list is never searched for
			// it.
			object2 = null;

            if ( format == ImGearMetadataFormats.DICOM )
			{
				object2 = dicomDictionary;
			}
			else
			{
				// With no fixed dictionaries loaded, non-DICOM lookups fall back to user records
				// or the placeholder.
				if ( fixedDictionaries != null )
				{
					foreach (A.MetadataDictionaryBase object3 in fixedDictionaries)
					{
                        if (object3.Format == format)
						{
							object2 = object3;
							break;
						}
					}
				}
			}

			if ( object2 != null )
			{
				IImGearMetadataDictRecord metadataRecord; // loc_dictionaryRecord

				metadataRecord = object2.FindRecord ( tag );
				if ( metadataRecord != null )
				{
					return metadataRecord;
				}
			}

			// Unknown tags never yield null: callers get a placeholder record with tag 0, so its
			// Tag does not echo the requested tag.
			return new ImGearCommonMetadataDictRecord ( 0, A.UFB.B ( 8450 ) );
		}

		/// <summary ctype="ImGearMethod">
		/// <para>Adds a record into a user metadata dictionary.</para>
		/// </summary>
		/// <param name="format">[I] The metadata source format.</param>
		/// <param name="record">[I] Reference to the metadata dictionary structure to add. value.</param>
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.LookUp" />
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.FormatName" />
		public static void AddRecord ( ImGearMetadataFormats format, IImGearMetadataDictRecord record )
		{
			int loc_itemIdx; // loc_itemIdx

			// If the user list was never created, the record is silently dropped; Reset creates
			// the list.
			if ( userDictionaries != null )
			{
				if (userDictionaries.Count > 0)
				{
					for (int i = 0; i < userDictionaries.Count; i++)
					{
						A.MetadataUserDictionary listOfUserDictionaries; // listOfUserDictionaries

						listOfUserDictionaries = (A.MetadataUserDictionary)userDictionaries[i];
                        if (listOfUserDictionaries.Format == format)
						{
							listOfUserDictionaries.AddRecord ( record );
							return;
						}
					}
				}

                A.MetadataUserDictionary listOfUserDictionaries2; // listOfUserDictionaries

                // The first record for a format creates its user dictionary, named after the enum
                // value's text.
                listOfUserDictionaries2 = new A.MetadataUserDictionary ( format, format.ToString () );
                listOfUserDictionaries2.AddRecord(record);
                // The returned index is not used afterwards.
                loc_itemIdx = userDictionaries.Add(listOfUserDictionaries2);
			}
		}

		/// <summary ctype="ImGearMethod">
		/// <para>Reset user metadata dictionary.</para>
		/// </summary>
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.LookUp" />
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.AddRecord" />
		/// <seealso cref = "ImageGear.Core.ImGearMetadataDictionary.FormatName" />
		public static void Reset ()
		{
            // Discards every user record; fixed and DICOM dictionaries are untouched, so lookups
            // fall back to them.
            userDictionaries = new ArrayList ();
		}

		internal static string FormatName ( ImGearMetadataFormats format )
		{
			if (format == ImGearMetadataFormats.DICOM)
			{
                // Throws NullReferenceException if the DICOM dictionary was never set.
                return dicomDictionary.Name;
			}

            if (fixedDictionaries != null)
			{
				foreach (A.MetadataDictionaryBase dictionary in fixedDictionaries)
				{
                    if (dictionary.Format == format)
					{
						return dictionary.Name;
					}
				}
			}

            // User dictionaries are not consulted, so a format known only through AddRecord gets
            // the placeholder name.
            return A.UFB.B(8450);
        }
    }
}
