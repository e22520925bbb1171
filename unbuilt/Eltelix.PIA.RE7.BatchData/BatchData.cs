/*
 * Declares managed views of COM interfaces for batch entry: timesheets, tribute acknowledgees and
 * their collections, trees of batch fields, header defaults and electronic funds transfer
 * payments. Every method is an InternalCall stub, so the runtime sends each call through COM and
 * there is no managed body to change. The collection interfaces expose Item, Count and a COM
 * enumerator adapted to IEnumerator, so foreach works over them. Many tree methods pass
 * IBBTreeView and session objects by reference in both directions, so the callee may write a
 * different object back into the caller's variable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// Exposes only Validate. The GUID must match the interface identifier the COM server
	/// registers, or casting a COM object to this interface throws InvalidCastException.
	/// </summary>
	[ComImport, Guid("94BF511A-890C-4853-B4C6-D9161CF939FF"), TypeLibType(4304)]
	public interface _CBatchTimesheet
	{
		[DispId(1610809397)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Validate();
	}

	/// <summary>
	/// Typed collection of timesheets, readable by index, by count or by enumeration.
	/// </summary>
	[ComImport, Guid("2BAD6879-BBF3-419D-B344-416D6A79AEAB"), TypeLibType(4304)]
	public interface _CBatchTimesheets : IEnumerable
	{
		/// <summary>
		/// The index is marshaled as a VARIANT, so any boxed value can be passed; the server
		/// decides what it accepts.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchTimesheet Item([MarshalAs(UnmanagedType.Struct), In] object vIndex);

		/// <summary>
		/// DispId -4 is the standard COM new-enum member. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, and new hides IEnumerable.GetEnumerator so foreach
		/// binds here.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Count is a method rather than a property, so callers need parentheses.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Count();
	}

	[ComImport, Guid("1CED862D-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(4304)]
	public interface _CBatchTreeServer
	{

		/// <summary>
		/// All three arguments are ref with In and Out, so the server can replace the caller's
		/// session, tree view or tree selector.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBSessionContext oSC, [MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [Out, In] ref EBatchTrees eTreeToLoad);

		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseDown();


		/// <summary>
		/// Omitted arguments become 0, true and true at the call site at compile time, so changing
		/// these defaults needs callers to be rebuilt.
		/// </summary>
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool LoadBatchTree([In] EBatchTrees eTreeToLoad = 0, [In] bool bLoadEntireTree = true, [In] bool bAddDummyNodes = true);
	

		/// <summary>
		/// Takes the meta object as bbMetaObjects, while ConstitFieldIsRequired below takes a plain
		/// int, so callers must cast for that one.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddFieldsToConstitWindowOutline([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [In] int lFieldType, [In] bbMetaObjects lMetaObjectID, [MarshalAs(UnmanagedType.BStr), In] string sParentKey);

		/// <summary>
		/// The attribute types arrive as an IDispatch object, so the managed side can only reach
		/// them by late binding.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddAttributeFieldsToOutline([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [MarshalAs(UnmanagedType.IDispatch), Out, In] ref object oAttributeTypes, [In] bbMetaObjects lMetaObjectID, [MarshalAs(UnmanagedType.BStr), In] string sParentKey);

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ConstitFieldsAllowMultiples([In] int lIndex, [In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber);

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool BatchGiftFieldGlobalChange([In] int lFieldNumber);

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDefaultItemsForTreeView([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [Out, In] ref EBatchTrees eBatchTreeToLoad);

		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddGiftFieldByGroupID([In] int lFieldNumber, [MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GiftFieldIsRequired([In] int lFieldNumber);

		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ConstitFieldIsRequired([In] int lMetaObjectID, [In] int lFieldNumber);

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ConstitBatchOneToManyField([In] bbMetaObjects lMetaObjectID);

		/// <summary>
		/// Returns an int and can also write new values back into both ref arguments, which must be
		/// assigned before the call.
		/// </summary>
		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetParentFieldNumber([In, Out] ref bbMetaObjects lMetaObjectID, [In, Out] ref int lMaxValue);

		/// <summary>
		/// bAddDummyNodes defaults to true when omitted, matching LoadBatchTree.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadConstitWindowFieldsForNode([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [MarshalAs(UnmanagedType.BStr), In] string sParentKey, [In] bbMetaObjects lMetaObjectID, [In] EBatchTrees eBatchTree, [In] bool bLoadEntireTree, [In] bool bAddDummyNodes = true);

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadHeaderFieldsForNode([MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView, [MarshalAs(UnmanagedType.BStr), In] string sParentKey, [In] bool bLoadEntireTree, [In] bool bAddDummyNodes = true);

		/// <summary>
		/// The BSTR result is marshaled into a managed string.
		/// </summary>
		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetGiftFieldName([In] int lFieldNumber);

		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CheckGroupIDBeforeRemove([In] int lFieldNumber, [MarshalAs(UnmanagedType.Interface), Out, In] ref IBBTreeView oTreeView);
	}


	/// <summary>
	/// ComConversionLoss marks that some type-library information could not be expressed in this
	/// managed declaration.
	/// </summary>
	[ComImport, Guid("1CED863F-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(4304), ComConversionLoss]
	public interface _CBatchTreeViewHandler
	{

		/// <summary>
		/// Takes a batch header and a left and right tree view, all by reference in both
		/// directions.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([MarshalAs(UnmanagedType.Interface), In, Out] ref IBBSessionContext oSC, [MarshalAs(UnmanagedType.Interface), In, Out] ref CBatchHeader oBatchHeader, [MarshalAs(UnmanagedType.Interface), In, Out] ref IBBTreeView oLeftTreeView, [MarshalAs(UnmanagedType.Interface), In, Out] ref IBBTreeView oRightTreeView);


		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseDown();
		
		/// <summary>
		/// All four flags are optional; omitting them gives false, false, true, false.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadTreeView([In] bool bReloadFields = false, [In] bool bLoadEntireTreeview = false, [In] bool bAddDummyNodes = true, [In] bool bLoadTreeForWeb = false);

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SaveTreeViewToBatchFields();

		/// <summary>
		/// Returns an int and writes the meta object, field number, object ID and sequence back
		/// through ref arguments; C# requires each to be assigned before the call.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetFieldInfoFromKey([MarshalAs(UnmanagedType.BStr), In] string sTag, [In, Out] ref bbMetaObjects lMetaObjectID, [In, Out] ref int lFieldNumber, [In, Out] ref int lObjectID, [In, Out] ref int lObjectSequence);

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FieldIsRequired([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectID);

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FieldHasDependenciesInTree([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [MarshalAs(UnmanagedType.Interface), In, Out] ref IBBTreeView oTreeView);

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddDependentFieldsToTreeview([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectID, [In] int lObjectSequence, [MarshalAs(UnmanagedType.Interface), In, Out] ref IBBTreeView oTreeView);

		/// <summary>
		/// Returns a VARIANT as object, so callers must check its runtime type before using it.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object HasAddDependencies([In] bbMetaObjects lMetaObject, [In] int lFieldNumber);

		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object HasRemoveDependencies([In] bbMetaObjects lMetaObject, [In] int lFieldNumber);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AllowsMultiple([In] bbMetaObjects lMetaObjectID);

		/// <summary>
		/// sMsg is written back by the server; sTag defaults to an empty string, and sReturnTag and
		/// sKey are optional as well.
		/// </summary>
		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool MoveBatchField([In] EMoveDirectionAll lMoveDirection, [In] int lIndex, [MarshalAs(UnmanagedType.BStr), In] string sText, [MarshalAs(UnmanagedType.BStr), Out, In] ref string sMsg, [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] string sTag, [MarshalAs(UnmanagedType.BStr), Out, Optional, In] ref string sReturnTag, [MarshalAs(UnmanagedType.BStr), Optional, In] string sKey);

		/// <summary>
		/// Unlike the tree server's method of the same name, this one takes a key and two flags but
		/// no tree view.
		/// </summary>
		[DispId(1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadHeaderFieldsForNode([MarshalAs(UnmanagedType.BStr), In] string sKey, [In] bool bAddDummyNodes, [In] bool bLoadTreeForWeb);

		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void HandleSpecialDependencies([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectSequence, [MarshalAs(UnmanagedType.Interface), In, Out] ref IBBTreeView oTreeView);

		[DispId(1610809374)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FieldHasSpecialDependencies([In] bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectSeq);
	}

	/// <summary>
	/// Like the timesheet interface, exposes only Validate.
	/// </summary>
	[ComImport, Guid("1CED8603-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(4304)]
	public interface _CBatchTributeAcknowledgee
	{
		[DispId(1610809396)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Validate();
	}

	/// <summary>
	/// DefaultMember names Item, which sits at DispId 0, the COM default value member, so
	/// late-bound callers can index the collection directly.
	/// </summary>
	[ComImport, Guid("1CED8606-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(4304), DefaultMember("Item")]
	public interface _CBatchTributeAcknowledgees : IEnumerable
	{
		/// <summary>
		/// Returns the acknowledgee object from the server's Add; it takes no arguments.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchTributeAcknowledgee Add();

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Count();

		/// <summary>
		/// Membership is tested by an int ID, not by object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
		bool IsMember([In] int lBatchAcknowledgeeId);

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBatchTributeAcknowledgee Item([MarshalAs(UnmanagedType.Struct), In] object vIndex);

		/// <summary>
		/// Same enumerator marshaling as the timesheet collection, so foreach works here too.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The argument is a VARIANT, so an object or a number can be passed; the server decides
		/// what it accepts.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([MarshalAs(UnmanagedType.Struct), In] object vBatchTributeAcknowledgeeOrID);
	}

	/// <summary>
	/// Header defaults with an Init, CloseDown and Save trio; Init takes only the session context.
	/// </summary>
	[ComImport, TypeLibType(4304), Guid("1CF0503C-4ACE-457F-A6DD-102B6F8DDE08")]
	public interface _CBatchheaderdefault
	{
		[DispId(1610809386)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([MarshalAs(UnmanagedType.Interface), In, Out] ref IBBSessionContext oSessionContext);

		[DispId(1610809388)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseDown();

		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
	}

	[ComImport, TypeLibType(4304), Guid("F2120423-FEE1-44AD-A655-B2CE3196C5E6")]
	public interface _CEFTBatch
	{
		/// <summary>
		/// Unlike the other Init methods here, these arguments are In only, so the caller's
		/// references are never replaced.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([MarshalAs(UnmanagedType.Interface), In] IBBSessionContext oSC, [MarshalAs(UnmanagedType.Interface), In] CBatchTemp oBatchTemp, [MarshalAs(UnmanagedType.Interface), In] CBatchHeader oBatchHeader);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		void CloseDown();

		/// <summary>
		/// curPaymentAmount is marshaled as COM CURRENCY, a 64-bit integer scaled by 10000, so only
		/// four decimal places survive and out-of-range values throw OverflowException during
		/// marshaling. dteGiftDate travels as an OLE date while sPostDate is a string.
		/// </summary>
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SaveEFTPayment([MarshalAs(UnmanagedType.IDispatch), In] object oGiftObject, [MarshalAs(UnmanagedType.Currency), In] decimal curPaymentAmount, [In] int lInstallmentID, [In] DateTime dteGiftDate, [MarshalAs(UnmanagedType.BStr), In] string sGiftReference, [MarshalAs(UnmanagedType.BStr), In] string sGiftLetter, [MarshalAs(UnmanagedType.BStr), In] string sPostStatus, [MarshalAs(UnmanagedType.BStr), In] string sPostDate, [MarshalAs(UnmanagedType.BStr), In] string sReferenceNumber, [In] EST_EFTTransactionCodes eTransactionCode, [In] int lTypeOfAccount, [MarshalAs(UnmanagedType.Interface), In] IBBStandardCollection ocolRenewalIDs, [In] bool bAutoApplyToMembership);

		/// <summary>
		/// curAmount uses the same CURRENCY marshaling and limits as SaveEFTPayment.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		void ApplyToInstallment([In] int lPaymentBatchGiftID, [In] int lPledgeID, [In] int lInstallmentID, [MarshalAs(UnmanagedType.Currency), In] decimal curAmount);
	}
}
