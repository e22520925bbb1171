using System.Linq;

namespace IXVEVO.GARROLOR.ServiceModel
	{
	/// <summary>
	/// Describes how access to an object is inherited from another object.
	/// </summary>
	public enum AccessControlSettings
		{
		/// <summary>
		/// The default, permission for the item can be inherited from another object.
		/// </summary>
		Public,
		/// <summary>
		/// Item inherits permissions from another object.
		/// </summary>
		Inherited,
		/// <summary>
		/// Permissions for the object have been explicitly set and people can't inherit this
		/// object's permissions.
		/// </summary>
		Private,
		/// <summary>
		/// People can access the item if they have access to its container.
		/// </summary>
		PrivateOrContainer
		}

	/// <summary>
	/// <para>Current settings:</para><para /><para>RefOnly: Caller is only a reference of this object</para><para>
	/// NoRefCopy: Only records can have this, it means that the record is a reference copy</para><para>RefCopy:
	/// The caller is a reference copy Record of the given record</para><para>NoRefContainer: The caller is not
	/// a reference container</para><para>RefContainer: The caller is a reference container of the given
	/// record</para><para>NoRefNoCopy: Ordinary record, not either a copy or reference</para><para>RefOwner:
	///  The caller is a reference owner of the given record</para><para>NoRefOwner: The caller
	///  is not a reference owner of the given record</para>
	/// </summary>
	public enum AccessReferenceStyle
		{
		/// <summary>
		/// A reference to the item only.
		/// </summary>
		RefOnly = 0,
		/// <summary>
		/// This Record is a reference copy made when the main copy of the Record was moved from one
		/// container to another. This Record can be treated as a reference to its main copy. You
		/// cannot set permissions or properties of this Record. If you delete this Record, you
		/// are deleting its reference in the database, but not the main Record.
		/// </summary>
		NoRefCopy = 1,
		/// <summary>
		/// A copy to an item that is referenced by another like item.
		/// </summary>
		RefCopy = 2,
		/// <summary>
		/// Reference container style to an object.
		/// </summary>
		RefContainer = 3,
		/// <summary>
		/// Non-reference container.
		/// </summary>
		NoRefContainer = 4,
		/// <summary>
		/// Not a reference.
		/// </summary>
		NoRefNoCopy = 5,
		/// <summary>
		/// Reference owner style to an object.
		/// </summary>
		RefOwner = 6,
		/// <summary>
		/// Non-reference owner.
		/// </summary>
		NoRefOwner = 7
		}

	/// <summary>
	/// Each member has an explicit number, so reordering members does not change the values sent or
	/// stored.
	/// </summary>
	public enum AclMenuItems
		{
		/// <summary>
		/// Numbers run from 0 to 8 without gaps; a new member needs a new, unused number.
		/// </summary>
		Me = 0,
		MyPosn = 1,
		MyUnit = 2,
		MyTeam = 3,
		MyStaff = 4,
		MyDelegates = 5,
		MyProjects = 6,
		MyWorkgroups = 7,
		MyCommittees = 8
		}
	}
