/*
 * Declares COM interop types: a creatable file class whose Load and Save run inside the COM
 * object, event sink classes that turn incoming COM event calls into delegate calls, and enums of
 * application property numbers and session flags. Each sink's delegate fields start null and are
 * set by other code. Every sink callback checks its delegate first, so an event with no handler is
 * dropped silently. The enums add aliases that share values with their main members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace LUILib
{
	/// <summary>
	/// ComImport with this Guid makes new ADIFileClass() create the COM object; the extern methods
	/// have no managed body, and the runtime forwards each call to that object.
	/// </summary>
	[ComImport]
	[Guid("C68523E4-D847-4AE4-8C67-A64914E8D36E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ADIFileClass : IADIFile, ADIFile
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string sPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Save([In][MarshalAs(UnmanagedType.BStr)] string sPath);
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IDASApplicationEvents_SinkHelper : _IDASApplicationEvents
	{
		public int m_dwCookie;

		internal _IDASApplicationEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IDASSessionEvents_SinkHelper : _IDASSessionEvents
	{
		public int m_dwCookie;
		/// <summary>
		/// Holds one delegate per event; OnComplete passes the dataset to its handler unchanged.
		/// </summary>
		public _IDASSessionEvents_OnCompleteEventHandler m_OnCompleteDelegate;
		public _IDASSessionEvents_OnErrorEventHandler m_OnErrorDelegate;
		public _IDASSessionEvents_OnProgressEventHandler m_OnProgressDelegate;
		public _IDASSessionEvents_OnSentEventHandler m_OnSentDelegate;

		internal _IDASSessionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnCompleteDelegate = null;
			m_OnErrorDelegate = null;
			m_OnProgressDelegate = null;
			m_OnSentDelegate = null;
		}

		public void OnComplete(IDASDataset a)
		{
			if (m_OnCompleteDelegate != null)
			{
				m_OnCompleteDelegate(a);
			}
		}

		public void OnError(int a, string b)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(a, b);
			}
		}

		public void OnProgress(short a)
		{
			if (m_OnProgressDelegate != null)
			{
				m_OnProgressDelegate(a);
			}
		}

		public void OnSent()
		{
			if (m_OnSentDelegate != null)
			{
				m_OnSentDelegate();
			}
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IDASConnectionEvents_SinkHelper : _IDASConnectionEvents
	{
		public int m_dwCookie;
		public _IDASConnectionEvents_OnCompleteEventHandler m_OnCompleteDelegate;
		public _IDASConnectionEvents_OnErrorEventHandler m_OnErrorDelegate;
		public _IDASConnectionEvents_OnProgressEventHandler m_OnProgressDelegate;
		public _IDASConnectionEvents_OnSentEventHandler m_OnSentDelegate;

		internal _IDASConnectionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnProgressDelegate = null;
			m_OnCompleteDelegate = null;
			m_OnErrorDelegate = null;
			m_OnSentDelegate = null;
		}

		public void OnProgress(short a)
		{
			if (m_OnProgressDelegate != null)
			{
				m_OnProgressDelegate(a);
			}
		}

		/// <summary>
		/// Unlike the session sink, completion here carries no dataset.
		/// </summary>
		public void OnComplete()
		{
			if (m_OnCompleteDelegate != null)
			{
				m_OnCompleteDelegate();
			}
		}

		public void OnError(int a, string b)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(a, b);
			}
		}

		public void OnSent()
		{
			if (m_OnSentDelegate != null)
			{
				m_OnSentDelegate();
			}
		}
	}

	[Guid("3690ECE4-AADF-4F8A-A5A4-53AB9E9BD9F7")]
	public enum AppProperties
	{
		/// <summary>
		/// Lies below the 0 to 10 range of the regular property numbers.
		/// </summary>
		AppLastPropertyNo = -1,
		AppName = 0,
		AppVersionProduct = 1,
		AppVersionModule = 2,
		AppVersionTypeLib = 3,
		AppVersionHttpAgent = 4,
		AppHttpAgentHeader = 5,
		AppModule = 6,
		AppDataWorksIni = 7,
		AppOSDesc = 8,
		AppExeDesc = 9,
		AppLocalRoot = 10,
		/// <summary>
		/// This member and AppDebug are hidden from the type library but can still be used by
		/// value.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		AppLastLogin = 98,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		AppDebug = 99,
		// The name the DAS client (034) uses.
		appVersion = AppVersionProduct
	}

	[Guid("3690ECE2-AADF-4F8B-A5A4-53AB9E9BD9F7")]
	public enum AppSessionFlags
	{
		AppSessionDefault = 0,
		AppSessionLogon = 1,
		AppSessionLogoff = 2,
		AppSessionLogonDlg = 3,
		AppSessionInfoOnly = 4,
		/// <summary>
		/// The low byte, AppSessionActionMask, holds one action from 0 to 4. 0x100 and 0x200 lie
		/// above it and can be ORed in, so AppSessionLogon | AppSessionNoMonitor is 0x201, and
		/// masking that with 0xFF gives back 1.
		/// </summary>
		AppSessionGetURL = 0x100,
		AppSessionNoMonitor = 0x200,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		AppSessionActionMask = 0xFF,
		// The names the DAS client (034) uses, by meaning.
		appToGet = AppSessionInfoOnly,
		/// <summary>
		/// These aliases only repeat existing values, so appToGetSet and AppSessionDefault compare
		/// equal.
		/// </summary>
		appToGetSet = AppSessionDefault,
		appToConnectAndPut = AppSessionLogon,
		appToDisconnectAndPut = AppSessionLogoff
	}
}
