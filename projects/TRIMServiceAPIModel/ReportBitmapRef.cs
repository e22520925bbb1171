using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// This client side TRIM object represents the TRIM report bitmap entity. 
	/// </summary>
	[ DataContract ]
	public class ReportBitmapRef : TrimMainObjectRef
	{
		/// <summary>
		/// Gets the TRIM base object type.
		/// </summary>
		/// <returns>TRIM object type(s).</returns>
		protected override BaseObjectTypes getTrimType () 
		{
			// The object type has to match the report bitmap entity for the base object to resolve
			// the PropertyIds below.
			return BaseObjectTypes.ReportBitmap;
		}

		TrimStringProperty _bitmapFileName;

		/// <summary>
		///		Gets or sets a file name of bitmap to be added.
		/// </summary>
		[ApiMember ( Name = "ReportBitmapBitmapFileName", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportBitmapBitmapFileName" ) ]
		public TrimStringProperty BitmapFileName {
			// This is the file name of the bitmap to be added; the image content itself is not
			// carried in this contract.
			get { _bitmapFileName = setPropertyValue < TrimStringProperty > ( _bitmapFileName, PropertyIds.ReportBitmapBitmapFileName); return _bitmapFileName; }
			set { _bitmapFileName = value; }
		}

		TrimDateTime _dateModified;

		/// <summary>
		///		Gets the date that the bitmap file was last modified.
		/// </summary>
		[ApiMember ( Name = "ReportBitmapDateModified", Verb = "GET", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "ReportBitmapDateModified" ) ]
		public TrimDateTime DateModified {
			get { _dateModified = setPropertyValue < TrimDateTime > ( _dateModified, PropertyIds.ReportBitmapDateModified); return _dateModified; }
			set { _dateModified = value; }
		}

		TrimStringProperty _extension;

		/// <summary>
		///		Gets the extension of the native file the bitmap is captured from.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "ReportBitmapExtension", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportBitmapExtension" ) ]
		public TrimStringProperty Extension {
			get { _extension = setPropertyValue < TrimStringProperty > ( _extension, PropertyIds.ReportBitmapExtension); return _extension; }
			set { _extension = value; }
		}

		TrimStringProperty _name;

		/// <summary>
		///		Gets or sets the name of the bitmap to insert into the report.
		/// </summary>
		[ApiMember ( Name = "ReportBitmapName", DataType = "string", IsRequired = true ) ]
		[ DataMember ( Name = "ReportBitmapName" ) ]
		public TrimStringProperty Name {
			// Name is the only required member here and identifies the bitmap when it is inserted
			// into a report.
			get { _name = setPropertyValue < TrimStringProperty > ( _name, PropertyIds.ReportBitmapName); return _name; }
			set { _name = value; }
		}

		TrimProperty<long> _size;

		/// <summary>
		///		Gets the size of the native file.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "ReportBitmapSize", Verb = "GET", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "ReportBitmapSize" ) ]
		public TrimProperty<long> Size {
			// Size is a long so that native files larger than the int range are reported
			// correctly.
			get { _size = setPropertyValue < TrimProperty<long> > ( _size, PropertyIds.ReportBitmapSize); return _size; }
			set { _size = value; }
		}

		TrimStringProperty _storeId;

		/// <summary>
		///		Gets the ObjectStore identifier.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "ReportBitmapStoreId", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportBitmapStoreId" ) ]
		public TrimStringProperty StoreId {
			// Store Id is read-only; the object store assigns it.
			get { _storeId = setPropertyValue < TrimStringProperty > ( _storeId, PropertyIds.ReportBitmapStoreId); return _storeId; }
			set { _storeId = value; }
		}
	}
}
