using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using ErrorHandling;

namespace Drarivan.SmartZoneOCRSdk
{
	/// <summary>
	/// The SmartZoneOCR class represents the OCR component for your use with
	/// the SmartZone Libraries.
	/// </summary>
	[
        ToolboxItem(true),
		ToolboxBitmap(typeof(SmartZoneOCR),"SmartZoneOCR.ico")
	]
	public class SmartZoneOCR : Component
	{
		protected const int DefaultProcessingFlags = 17;

		///<summary>
		/// the name of the component
		///</summary>
        internal const string ProductName = "SmartZoneOCR5.Net";

		///<summary>
		/// an object representing the license status of the component
		///</summary>
		protected Licensing licenseService;

		///<summary>
		/// an object representing the Reader sub object of the SmartZoneOCR
		///</summary>
		protected Reader ocrReader;

		///<summary>
		/// a handle to the native engine
		///</summary>
		protected IntPtr engineHandle = IntPtr.Zero;

		///<summary>
		/// required designer variable.
		///</summary>
		protected System.ComponentModel.Container components;

		///<summary>
		/// a handle to the native SmartZone
		///</summary>
		protected IntPtr contextHandle = IntPtr.Zero;

		///<summary>
		/// a secondary handle obtained from the native engine
		///</summary>
		protected IntPtr documentHandle;

        /// <summary>
        /// Kept as a field so the delegate handed to native code stays reachable and is not
        /// collected while the engine may call it.
        /// </summary>
        private WorkerNative.WorkerCallback delErrorCBack;
        private DataFileLoader functions;
        private bool fastLoading;

		/// <summary>
		/// The SmartZoneOCR class represents the OCR component for your use with
		/// the SmartZone Libraries.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		public SmartZoneOCR()
		{
			InitializeComponents();

            functions = new DataFileLoader();
            // Runs after InitializeComponents, so contextHandle already holds the SmartZone
            // created there.
            functions.InitializeDataFiles(contextHandle);
		}

		///<summary>
		///initializes the component for use (does not perform any initialization of licensing)
		///</summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
        [Browsable(false)]
		protected virtual void InitializeComponents()
		{
            CreateContainer();

            {
                int error = 0;
                WorkerNative.EnsureLoaderInitialized();
                int designMode = 0;
                // DesignMode is true only in the designer; the engine receives 1 at run time and 0
                // at design time.
                if (this.DesignMode) designMode = 0; else designMode = 1;

                // delErrorCBack is still null at this point because it is assigned after this
                // call, so the engine is initialized without a callback.
                error = WorkerNative.WorkerInitialize(out engineHandle, ProductName, 0, delErrorCBack, IntPtr.Zero);
                if (error != 0) ErrorMapper.HandleError(error);

                // The SmartZone handle depends on the engine handle, so this must follow
                // WorkerInitialize.
                error = WorkerNative.WorkerInitializeSmartZone(engineHandle, out contextHandle);
                if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetRunTime(contextHandle, designMode);
                if (error != 0) ErrorMapper.HandleError(error);

                // Binds the callback to this instance; it reports true only while the component is
                // hosted in a designer.
                delErrorCBack = new WorkerNative.WorkerCallback(IsDesignModeHandle);

                error = WorkerNative.WorkerInitialize2(engineHandle, out this.documentHandle);
                if (error != 0) ErrorMapper.HandleError(error);
                
            }
            // Licensing and Reader receive the context handle here, so they must be built after
            // the SmartZone exists.
            this.licenseService = new Licensing(this.contextHandle);
			this.ocrReader = new Reader(this.contextHandle);
		}

        /// <summary>
        /// Releases the native SmartZone and engine handles and the native loader.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        [Browsable(false)]
        protected virtual void ReleaseHandles(bool disposing)
        {
            // The handle is zeroed straight after the destroy call, so a second dispose skips both
            // destroy calls even when HandleError throws.
            if (contextHandle != IntPtr.Zero)
            {
                int error = 0;
                error = WorkerNative.WorkerDestroySmartZone(contextHandle);
                contextHandle = IntPtr.Zero;
                if (error != 0) ErrorMapper.HandleError(error);

                // The workspace is destroyed only together with the SmartZone; if contextHandle
                // was already zero, engineHandle is not released here.
                error = WorkerNative.WorkerDestroyWorkspace(engineHandle);
                if (error != 0) ErrorMapper.HandleError(error);
            }
            // Runs on every call, whether or not handles were still held.
            WorkerNative.ReleaseLoader();
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private void CreateContainer()
        {
            this.components = new System.ComponentModel.Container();
        }

        ///<summary>
        ///Accessor for the Reader object
        ///</summary>
        [Browsable(false)]
        public Reader Reader
        {
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            get
            {
                return this.ocrReader;
            }
        }

        /// <summary>
        ///Gives the user proof of the software version.
        /// </summary>
        [DebuggerStepThrough]
		[DebuggerNonUserCode]
		public void AboutBox()
		{
            AboutDialog aBox = new AboutDialog();
            DialogResult result = aBox.ShowDialog();
		}

        /// <summary>
        /// Gets or sets whether debugging is enabled for the component.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Debug
        {
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            get
            {
                int error = 0;

                int myBool = 0;
                error = WorkerNative.WorkerGetDebug(contextHandle, out myBool);
                if (error != 0) ErrorMapper.HandleError(error);

                // Any nonzero value from the engine reads as true.
                return Convert.ToBoolean(myBool);
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            set
            {
                int error = 0;
                // true is sent as 1 and false as 0.
                error = WorkerNative.WorkerSetDebug(contextHandle, Convert.ToInt32(value));
                if (error != 0) ErrorMapper.HandleError(error);
            }
        }

		///<summary>
		///If the debugging property is enabled, this gets and sets the file name
		///for logging debug output. 
		///</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DebugLogFile
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				int error = 0;
				string strDebugLog = "";

				IntPtr ptrFile;
				error = WorkerNative.WorkerGetDebugLogFile(contextHandle, out ptrFile);
                if (error != 0) ErrorMapper.HandleError(error);

                // The engine returns a pointer to a UTF-16 string; it is copied into a managed
                // string here.
                strDebugLog = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptrFile);

				return strDebugLog;
			}
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			set
			{
				int error = 0;
				error = WorkerNative.WorkerSetDebugLogFile(contextHandle, value);
				if (error != 0) ErrorMapper.HandleError(error);
			}
		}

		///<summary>
		///The level of the debugging for the component.
		///</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ErrorLevelInfo ErrorLevel
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				int error = 0;
				int myEnum = 0;
				error = WorkerNative.WorkerGetErrorLevel(contextHandle, out myEnum);
				if (error != 0) ErrorMapper.HandleError(error);

				// The engine integer is cast directly, so a value with no matching ErrorLevelInfo
				// member passes through unchanged.
				return (ErrorLevelInfo)myEnum;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				int error = 0;

                error = WorkerNative.WorkerSetErrorLevel(contextHandle, (int)value);
				if (error != 0) ErrorMapper.HandleError(error);
			}
		}

		///<summary>
		///Reads an instance of the SmartZoneOCR from a stream (for disk or database storage)
		///</summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		public void ReadFromStream(string stream)
		{
			int error = 0;
            error = WorkerNative.WorkerReadFromStream(contextHandle, stream);
			if (error != 0) ErrorMapper.HandleError(error);
			// Refreshes the Reader's cached parameters from the newly loaded state so later writes
			// do not overwrite it with stale values.
			ocrReader.ReadParameters();
		}

        ///<summary>
        ///Writes an instance of the SmartZoneOCR as a Unicode string for disk or
        ///database storage.
        ///</summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		public string WriteToStream()
		{
			// Pushes any pending Reader changes to the engine first so the serialized text
			// includes them.
			ocrReader.WriteParameters();
			int error = 0;
            string temp = "";

			IntPtr myPtr;
            error = WorkerNative.WorkerWriteToStream(contextHandle, out myPtr);
			if (error != 0) ErrorMapper.HandleError(error);

            // The result is a UTF-16 copy of the engine's text.
            temp = System.Runtime.InteropServices.Marshal.PtrToStringUni(myPtr);
            return temp;
        }

		/// <summary>
		///Accessor for the Licensing object
		///</summary>
        [Browsable(false)]
		public Licensing Licensing
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return this.licenseService;
			}
		}

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        protected bool IsDesignModeHandle(IntPtr engineInstanceID)
        {
            if (this.DesignMode) return true;

            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
		{
            // Native handles are released on both the disposing and finalizer paths; only managed
            // components depend on disposing.
            ReleaseHandles(disposing);
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			if (functions != null)
			{
				// Passes FastLoading so the loader knows whether to keep the OCR data files on
				// disk for later instances.
				bool returnValue = functions.TocrLoaderTerminate(fastLoading);
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// FastLoading property:
		/// when set to true:  SmartZoneOCR will not remove the OCR data files
		///                    it writes to disk so subsequent SmartZoneOCR
		///                    objects will have a faster load time.
		/// default: false
		/// </summary>
		[
		Category("Optimization"),
		Description("Indicates if SmartZoneOCR will not remove the OCR data files that it writes to disk so subsequent SmartZoneOCR objects will have a faster load time."),
		Browsable(true)
		]
        public bool FastLoading
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				return fastLoading;
			}
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			set
			{
				// Read only in Dispose, so a change takes effect when the component is disposed.
				fastLoading = value;
			}
		}
	}
}
