using System;
using System.IO;                        /* For Path and FileStream.             */
using System.Diagnostics;               /* For Debug.Assert and Trace.          */
using System.Diagnostics.CodeAnalysis;  /* For SuppressMessage.                 */
using System.Text;                      /* For StringBuilder.                   */
using System.Threading;                 /* For Interlocked and Thread.          */
using System.Security;                  /* For SecurityPermission.              */
using System.Reflection;                /* For Assembly.                        */
using System.Runtime.InteropServices;   /* For Marshaling and DllImport.        */
using System.Runtime.Versioning;
using System.Globalization;             /* For CultureInfo                      */
using Microsoft.Win32;

namespace Drarivan.Loader.Net
{
    /* Added as per Microsoft specs for 64 bit platform detection and restriction.
     */
    internal class WorkerLoader
    {
        /* SSM header struct.  Lives at beginning of SMARTSTREAMRESOURCE. */
        [CLSCompliant(false)]
        private struct _SSMHEAD
        {
            public uint Sig;        /* should equal _SSM_SIGNATURE. */
            public Byte[] Name;     /* 12 bytes.    First 8 chars of worker name.   */
            public ushort Date;     /* Date of compilation (MS-DOS format).         */
            public ushort Time;     /* Time of compilation (MS-DOS format).         */
            public uint UPSize;     /* Size of library after Unpacking.             */
            public int WinSize;     /* Size of Window in PKZIP compression algorithm*/

            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            public _SSMHEAD(int iNameSize)
            {
                // Sized to 12 to match _SSMHEAD_SIZEOF_NAME, which is the number of name bytes
                // read from the header.
                this.Name = new Byte[iNameSize];
                this.Sig = 0;
                this.Date = 0;
                this.Time = 0;
                this.UPSize = 0;
                this.WinSize = 0;
                
                return;
            }
        }

        private const int _SSMHEAD_SIZEOF_NAME = 12;
        private const uint _SSM_SIGNATURE = 0x4D4D53;
        internal const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
        internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const ushort PROCESSOR_ARCHITECTURE_X86_WIN64 = 10;
        internal const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;
        private const uint MAX_PATH_AND_FILENAME = 516; // 260 + 256

        // The SSM decompression routine inverse frequency array.
        private static Byte[] SSMInverseFreq = 
        {
            0,   255, 139, 1,   69,  3,   128, 232, 2,   102, 137, 8,
            38,  4,   103, 5,   131, 119, 16,  80,  195, 205, 10,  118,
            15,  203, 6,   144, 12,  192, 11,  235, 133, 183, 233, 161,
            85,  71,  199, 20,  117, 240, 116, 70,  9,   32,  24,  136,
            7,   76,  86,  236, 138, 141, 196, 193, 28,  94,  49,  224,
            14,  184, 248, 59,  64,  63,  254, 208, 194, 114, 125, 129,
            68,  82,  106, 182, 36,  228, 87,  216, 31,  13,  93,  30,
            142, 95,  22,  252, 52,  229, 17,  160, 210, 48,  250, 51,
            18,  200, 140, 101, 148, 43,  198, 126, 83,  220, 50,  53,
            26,  100, 21,  25,  124, 56,  78,  244, 176, 81,  211, 115,
            91,  163, 41,  40,  77,  61,  130, 88,  246, 201, 202, 54,
            44,  57,  120, 247, 226, 132, 209, 112, 90,  19,  104, 212,
            251, 154, 108, 243, 189, 33,  204, 180, 105, 62,  46,  96,
            66,  60,  152, 110, 29,  84,  179, 164, 219, 37,  178, 165,
            111, 45,  225, 97,  73,  149, 92,  89,  109, 234, 242, 23,
            214, 188, 74,  168, 218, 239, 58,  55,  253, 34,  134, 42,
            65,  99,  123, 156, 238, 249, 72,  127, 146, 67,  227, 107,
            122, 185, 186, 98,  230, 121, 79,  241, 217, 47,  222, 167,
            191, 75,  245, 206, 113, 215, 237, 150, 174, 172, 162, 157,
            207, 197, 27,  175, 170, 190, 177, 135, 181, 187, 223, 166,
            153, 145, 39,  231, 221, 158, 35,  169, 147, 173, 143, 213,
            155, 159, 171, 151
        };

        // Variable to hold the SmartZone ICP windows DLL's handle.
        // NOTE: HINSTANCE is the same thing as HMODULE (and HANDLE).
        private static IntPtr m_hWorkerLib = IntPtr.Zero;

        // Flag that indicates if this class instance has been initialized.
        private static Boolean m_bInitialized = false;

        // Member variable that keeps track of duplicate WorkerLoader calls.
        private static Int32 m_iRefCount = 0;

        /// <summary>
        /// This member variable is used to control the size of the buffer used to
        /// read and write managed code image data from and to file.
        /// </summary>
        /// <remarks>
        /// Note: This buffer may be to small to load the SmartZone ICP Windows DLL 
        /// from our workstations. The managed code image is a lot smaller than the
        /// unprotected SmartZone ICP Windows unmanaged code DLL.
        /// </remarks>
        private static Int32 m_iReadWriteBufferSize = 512000; // to allow for caching, 512000 was chosen arbitrarily here

        // Member variables to hold the extraction name and path where the worker dll will be extracted to.
        private static String m_strWorkerLibNameAndPath;

        #region Native Methods

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern IntPtr LoadLibrary(String strDllName);

        [DllImport("kernel32.dll", EntryPoint = "GetLongPathName")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern uint GetLongPathName
        (
            String strShortPath,    // Address of the path to get the long path name of
            [Out] StringBuilder sbLongPath,     // Address of buffer for the long name
            uint nBufferLength      // Length of the long name buffer
		);

        [DllImport("kernel32.dll", EntryPoint = "GetSystemDirectory")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern uint GetSystemDirectory
        (
            [Out] StringBuilder sbSystemDir,    // Address of buffer for the system directory
            uint nBufferLength                  // Length of the system directory
		);

        [DllImport("kernel32.dll", EntryPoint = "GetWindowsDirectory")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern uint GetWindowsDirectory
        (
            [Out] StringBuilder sbWindowsDir,   // Address of buffer for the windows directory
            uint nBufferLength                  // Length of the windows directory
		);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern uint GetPrivateProfileString
        (
            String strSectionName, // Must contain valid section name.
            String strKeyName,     // Must contain valid key name.
            String strDefaulValue, // Default Returned value.
            [Out] StringBuilder sbValue,    // Buffer to hold return value.
            uint dwValueSize,       // Buffer Size.
            String strIniName      // Ini file name. Must contain valid full path.
        );

        [DllImport("kernel32.dll", EntryPoint = "GetModuleFileName")]
        [ResourceExposure(ResourceScope.Machine)]
        [ResourceConsumption(ResourceScope.Machine)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private static extern uint GetModuleFileName
        (
                IntPtr hModule,                 // Module handle of the module to return the filename for
            [Out]   StringBuilder sbModuleFilename,     // Address of buffer for the module filename
                    uint dwFilenameSize         // Size of the buffer 
        );

        // Call native GetNativeSystemInfo.
        // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/sysinfo/base/getnativesysteminfo.asp
        [DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]
        [ResourceExposure(ResourceScope.None)]
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        public enum Platform
        {
            X86,
            X64,
            Unknown
        }

        // Structure to hold processor architecture.  See:
        // http://msdn.microsoft.com/library/en-us/sysinfo/base/system_info_str.asp
        public struct SYSTEM_INFO
        {
            public ushort processorArchitecture;
            ushort reserved;
            public uint pageSize;
            public IntPtr minimumApplicationAddress;
            public IntPtr maximumApplicationAddress;
            public IntPtr activeProcessorMask;
            public uint numberOfProcessors;
            public uint processorType;
            public uint allocationGranularity;
            public ushort processorLevel;
            public ushort processorRevision;
        }

        #endregion Native Methods
        #region Private Methods

        // Construct WorkerLoader Object.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal WorkerLoader()
        {
            return;
        }

        // Method that can be used to check RefCount for the WorkerLoader call.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal int WorkerLoaderRefCount()
        {
            return m_iRefCount;
        }

        // Check that the current processor architecture is supported, throwing if not.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static bool CheckSupportedPlatform()
        {
            return CheckSupportedPlatform(true);
        }

        // Check that the current processor architecture is supported.
        // Windows 2000 (version 5.0) is accepted without querying the native system info.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal static bool CheckSupportedPlatform(bool bThrowException)
        {
            // On version 5.0 the check returns true before GetNativeSystemInfo is called.
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 0)
            {
                return true;
            }

            SYSTEM_INFO sysInfo = new SYSTEM_INFO();
            GetNativeSystemInfo(ref sysInfo);

            // Only the INTEL (0) and AMD64 (9) architectures are accepted. Any other value fails,
            // including PROCESSOR_ARCHITECTURE_X86_WIN64 and PROCESSOR_ARCHITECTURE_UNKNOWN.
            if (PROCESSOR_ARCHITECTURE_INTEL == sysInfo.processorArchitecture ||
                PROCESSOR_ARCHITECTURE_AMD64 == sysInfo.processorArchitecture)
            {
                return true;
            }

            if (bThrowException)
            {
                AssemblyName cAssemblyName = Assembly.GetExecutingAssembly().GetName();
                String strMsg = "Unsupported platform for " + cAssemblyName.Name +
                                ".\nProcessor architecture: " + sysInfo.processorArchitecture.ToString();
                throw new PlatformNotSupportedException(strMsg);
            }

            return false;
        }

        /// <summary>
        /// Expected to load the SmartZoneSDK worker dynamic link library.
        /// </summary>
        /// <returns>
        /// True if the shared library loaded properly, false otherwise.
        /// </returns>
        /// <remarks>
        /// <para>This method is thread safe. The library is extracted from the
        /// assembly resource and loaded, unless it is found in the system directory.</para>
        /// <para>The extraction directory may be set in an .ini file beside the
        /// executable; otherwise a temporary directory is used.</para>
        /// </remarks>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal bool WorkerLoaderInitialize ( String strWorkerDllName, 
                                               String strGUID,
                                               String strResourceName
                                             )
        {
            // The lock serializes callers in this AppDomain, so only the first caller of the count
            // performs extraction and loading. File races with other processes are handled by the
            // retry loop.
            lock (typeof(WorkerLoader))
            {
                // This runs before the count is incremented, so an unsupported platform throws
                // without changing m_iRefCount.
                CheckSupportedPlatform();
                // Only the call that takes the count from 0 to 1 does any work. Later calls only
                // add to the count and return the current m_bInitialized.
                if ( 1 == ++m_iRefCount )
                {
                    StringBuilder sbTempPath = new StringBuilder(Convert.ToInt32(MAX_PATH_AND_FILENAME));
                    uint nSizeG = GetSystemDirectory(sbTempPath, MAX_PATH_AND_FILENAME);
                    String strPathSeperator = new String(Path.DirectorySeparatorChar, 1);
                    if (false == sbTempPath.ToString().EndsWith(strPathSeperator))
                    {
                        sbTempPath.Append(strPathSeperator);
                    }
                    sbTempPath.Append(strWorkerDllName);
                    // If a file of this name already exists in the system directory, nothing is
                    // extracted or loaded here, and m_bInitialized stays false.
                    if (!File.Exists(sbTempPath.ToString()))
                    {
                        if (m_bInitialized == false)
                        {
                            try
                            {
                                LoadWorkerDllFromAssemblyResource(strWorkerDllName, strGUID, strResourceName);
                            }
                            catch
                            {
                                --m_iRefCount;
                                throw;
                            }
                            // WorkerCleanUp receives the extraction path and module handle only
                            // after loading has succeeded, because a failure throws before this
                            // line.
                            WorkerCleanUp.Initialize(GetExtractionNameAndPath(), m_hWorkerLib);
                            m_bInitialized = true;
                        }
                    }
                }
            }

            // This read is outside the lock, so it returns whatever value is set when the lock is
            // released.
            return m_bInitialized;
        }


        // Check if Worker Lib has been loaded or not. Used as a check
        // prior to OCR processing to ensure IcpAPI.dll has been dynamically
        // loaded before invoking methods on it.
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal Boolean WorkerLoaded()
        {
            return WorkerCleanUp.WorkerLoaded();
        }


        // Decrement the reference count of the WorkerLib.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal bool WorkerLoaderTerminate()
        {
            Boolean bIsTerminated = false;
            int iRefCount;
            // Interlocked keeps the decrement atomic even without the lock, and the value is only
            // decremented here.
            iRefCount = Interlocked.Decrement(ref m_iRefCount);

            return bIsTerminated;
        }

        /// <summary>
        /// Member method that returns the complete name and path where the managed 
        /// Worker library has been extracted to.
        /// </summary>
        /// <returns>
        /// <para>String holding the path and name of where the managed code Worker
        /// library was extracted to.</para>
        /// </returns>
        /// <remarks>
        /// <para>This name and path information is relevant to the managed code version
        /// of the Worker DLLs, because managed code image is compressed, and is decompressed
        /// before being saved to local disk. Once decompressed, the path and name where the 
        /// image was saved to is referred to as the extraction name and path.</para>
        /// </remarks>
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal String GetExtractionNameAndPath()
        {
            return m_strWorkerLibNameAndPath;
        }


        #endregion Private Methods
        #region Private Static
        #region Read Only Var's
        /// <summary>
        /// Worker DLL name buffer length.
        /// 2048.
        /// </summary>
        private const uint _WORKER_DLL_NAME_BUF_LEN = 2048;


        #endregion Read Only Var's
        #endregion Private Static


        #region Implementation
        // Load Worker Library.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4")]
        private void LoadWorkerDllFromAssemblyResource(String strWorkerDllName, String strGUID, String strResourceName)
        {
            // Retrieve the executing assembly holding the worker resource.
            Assembly cAssemblyZipResource = Assembly.GetExecutingAssembly();

            // Force it to be .Net Assembly name. Get it's resource name for
            // given worker.
            if ( null == strResourceName )
            {
                // When no name is given, the resource name is the last dot-separated part of the
                // assembly name, plus the upper-cased DLL name with a ".smart" extension. For
                // example, assembly "Ocr.Core" and DLL "icp.dll" give "Core.ICP.SMART".
                int iDotPosition = cAssemblyZipResource.GetName().Name.LastIndexOf(".");
                if ( iDotPosition > -1 )
                {
                    strResourceName = cAssemblyZipResource.GetName().Name.Remove(0, iDotPosition + 1);
                }
                else
                {
                    strResourceName = cAssemblyZipResource.GetName().Name;
                }
                String strWorkerDLLNameAllCaps = strWorkerDllName.ToUpper(CultureInfo.InvariantCulture);
                strWorkerDLLNameAllCaps = Path.ChangeExtension(strWorkerDLLNameAllCaps, ".smart");
                // Tack on worker name.
                strResourceName += ("." + strWorkerDLLNameAllCaps);
            }

            // Get the zip resource...throw exceptions if none found.
            Stream smartAssemblyResource = cAssemblyZipResource.GetManifestResourceStream(strResourceName);
            // A missing or empty resource throws before any file is created.
            if ( null == smartAssemblyResource )
            {
                String strMsg = "Failed to load the specified dynamic link library." +
                    "\nUnable to load SMART resource:\n" + strResourceName;
                throw new WorkerLoaderException(strMsg);
            }
            else if ( 0 == smartAssemblyResource.Length )
            {
                String strMsg = "Failed to load the specified dynamic link library." +
                                "\nThe SMART resource to load is empty:\n" + strResourceName;
                throw new WorkerLoaderException(strMsg);
            }

            BinaryReader briAssemblyResourceReader = new BinaryReader(smartAssemblyResource);
            _SSMHEAD ssmHeader = new _SSMHEAD(_SSMHEAD_SIZEOF_NAME);

            bool fComp = false; // identifies if it is compressed SSM? Base V2 DLL
            // The first four bytes decide the format. A matching signature means a compressed SSM
            // stream with a 28-byte header: 4 signature, 12 name, 2 date, 2 time, 4 UPSize and 4
            // WinSize bytes.
            ssmHeader.Sig = briAssemblyResourceReader.ReadUInt32();
            if (_SSM_SIGNATURE == ssmHeader.Sig)
            {
                // Name, Date, Time and WinSize are read only to move the reader to the start of
                // the compressed data. Only UPSize is used afterwards.
                fComp = true;
                // read but ignore, just here to advance the stream pointer
                ssmHeader.Name = briAssemblyResourceReader.ReadBytes(_SSMHEAD_SIZEOF_NAME);
                ssmHeader.Date = briAssemblyResourceReader.ReadUInt16();
                ssmHeader.Time = briAssemblyResourceReader.ReadUInt16();
                ssmHeader.UPSize = briAssemblyResourceReader.ReadUInt32();
                ssmHeader.WinSize = briAssemblyResourceReader.ReadInt32();
            }
            else
            {
                // Not compressed; reset the position to the beginning.
                long lSeekPos = smartAssemblyResource.Seek(0, SeekOrigin.Begin);
            }
            // Based on the config file, load worker DLL.
            String strSeparator = new String(Path.DirectorySeparatorChar, 1);
            String strExtractPath = "";

            #region Try to get path information from .ini file
            // Any failure while reading the .ini file is ignored, and the temporary-folder default
            // is used instead.
            try
            {
                StringBuilder sbModuleFilename = new StringBuilder(Convert.ToInt32(MAX_PATH_AND_FILENAME));
                // IntPtr.Zero asks for the path of the process executable, so the .ini file is
                // looked for beside the .exe, not beside this assembly.
                if (GetModuleFileName(IntPtr.Zero, sbModuleFilename, MAX_PATH_AND_FILENAME) > 0)
                {
                    int nPath = sbModuleFilename.ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    // A path with no separator, or one only at index 0, has no usable folder, and
                    // the .ini lookup is skipped.
                    if (nPath > 0)
                    {
                        int nSize = sbModuleFilename.Length;
                        sbModuleFilename.Remove(nPath, nSize - nPath);
                        sbModuleFilename.Append(Path.DirectorySeparatorChar + "SmartZoneSDK.ini");

                        StringBuilder sbItemValue = new StringBuilder(Convert.ToInt32(MAX_PATH_AND_FILENAME));

                        // The default value is empty, so a missing file, section or key returns 0
                        // and leaves strExtractPath empty. That empty value selects the
                        // temporary-folder branch below.
                        if (GetPrivateProfileString("SmartZoneSDK", "WorkerLoadDirectory", "", sbItemValue, MAX_PATH_AND_FILENAME,
                            sbModuleFilename.ToString()) > 0)
                        {
                            if (sbItemValue.Length > 0)
                            {
                                // A trailing separator is removed because a separator is always
                                // added before the file name and "win64".
                                if (sbItemValue[sbItemValue.Length - 1] == Path.DirectorySeparatorChar)
                                {
                                    sbItemValue.Remove(sbItemValue.Length - 1, 1);
                                }

                                strExtractPath = sbItemValue.ToString();
                            }
                        }
                    }
                }
            } // try
            catch
            {
            }
            #endregion

            // Only the default path gets the "SZReadSDK.NET" and GUID subfolders. A configured
            // directory is used as it is, apart from the "win64" suffix.
            if (0 == strExtractPath.Length)
            {
                Boolean bIsPlatFormWinNTandAbove = false;
                // Normally Pick Temp Path.
                try
                {
                    bIsPlatFormWinNTandAbove = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major > 4;
                    // Initialize the extraction path.
                    if (bIsPlatFormWinNTandAbove)
                    {
                        strExtractPath = Path.GetTempPath();
                    }
                    else
                    {
                        strExtractPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    }

                }
                catch
                {
                    // Function not available on Win9x, but who cares
                    // since long path names don't exist there to begin with...
                }

                // If neither folder lookup gave a path, the Windows directory is used as the base
                // instead.
                if (0 == strExtractPath.Length)
                {
                    StringBuilder sbTempPath = new StringBuilder(Convert.ToInt32(MAX_PATH_AND_FILENAME));

                    uint nSizeG = GetWindowsDirectory(sbTempPath, MAX_PATH_AND_FILENAME);

                    strExtractPath = sbTempPath.ToString();

                }

                // Win98/ME let this go.
                if (bIsPlatFormWinNTandAbove)
                {
                    // Reference Long Names.
                    StringBuilder sbTempPath = new StringBuilder(Convert.ToInt32(MAX_PATH_AND_FILENAME));
                    // Short names such as those in the temporary path are expanded, so the same
                    // extraction folder is named the same way on each run.
                    uint nSizeG = GetLongPathName(strExtractPath, sbTempPath, MAX_PATH_AND_FILENAME);
                    strExtractPath = sbTempPath.ToString();
                }

                // Form Final Extraction Path
                strExtractPath = Path.Combine(strExtractPath, "SZReadSDK.NET");
                if (false == strExtractPath.EndsWith(strSeparator))
                {
                    strExtractPath += strSeparator;
                }
                string strTemp = strGUID;

                // For example, a temporary path of "C:\Temp\" gives
                // "C:\Temp\SZReadSDK.NET\<guid>". A 64-bit process then adds "\win64", and the DLL
                // name goes after that.
                strExtractPath += strTemp;
            }

            // NIST: Utilize extraction path sub folder based on processor architecure.
            // 64-Bit...
            if (4 < IntPtr.Size)
            {
                // IntPtr.Size is 8 in a 64-bit process, so 64-bit and 32-bit processes extract
                // into separate folders and never share a file of the wrong bitness.
                strExtractPath = strExtractPath + strSeparator + "win64";
            }

            // Form reference for latter dynamic link loading...
            m_strWorkerLibNameAndPath = strExtractPath + strSeparator + strWorkerDllName;

            // Unpack the WorkerLib image from the resource.
            byte[] bExpectedWorkerLib;
            // An uncompressed resource is the library image itself, copied byte for byte after the
            // seek back to position 0.
            if (!fComp)
            {
                bExpectedWorkerLib = new byte[Convert.ToInt32(briAssemblyResourceReader.BaseStream.Length)];
                int iBytesRead = 0;
                while (iBytesRead < bExpectedWorkerLib.Length)
                {
                    // Read a block into memory...
                    int nRead = briAssemblyResourceReader.BaseStream.Read
                    (
                        bExpectedWorkerLib,
                        iBytesRead,
                        Math.Min(m_iReadWriteBufferSize, bExpectedWorkerLib.Length - iBytesRead)
                    );
                    // Check for EOF condition.
                    if (0 == nRead)
                    {
                        break;  // EOF Hit.
                    }
                    iBytesRead += nRead;
                }
            }
            else
            {
                // The buffer is sized to the whole resource, but the stream is already past the
                // 28-byte header, so only Length - 28 bytes are filled. The decoder stops at the
                // end marker, so the zero bytes left at the tail are never read.
                byte[] bAssemblyCompressedBytes = new byte[Convert.ToInt32(briAssemblyResourceReader.BaseStream.Length)];
                // UPSize sets the exact unpacked size that SSMUnpack must produce.
                byte[] bAssemblyUncompressedBytes = new byte[Convert.ToInt32(ssmHeader.UPSize)];
                // This implementation reads all data that is supposed to be in stream in one rush -- valid but not efficient
                int uiBytesToRead = Convert.ToInt32(briAssemblyResourceReader.BaseStream.Length);
                int uiBytesRead = 0;
                // Read may return fewer bytes than asked, so the loop keeps reading until it has
                // the full count or reaches the end of the stream.
                while (uiBytesToRead > 0)
                {
                    int uiThisRead = briAssemblyResourceReader.BaseStream.Read(bAssemblyCompressedBytes, uiBytesRead, uiBytesToRead);
                    // may get zero if the associated file is corrupted or deleted
                    if (0 == uiThisRead)
                    {
                        break;
                    }
                    uiBytesRead += uiThisRead;
                    uiBytesToRead -= uiThisRead;
                }
                // Unpack
                if (false == SSMUnpack(bAssemblyCompressedBytes, bAssemblyUncompressedBytes))
                {
                    StringBuilder sbMessage = new StringBuilder(Convert.ToInt32(_WORKER_DLL_NAME_BUF_LEN) + 8);
                    // More verbose.
                    sbMessage.Append("Resource container file format error for \n");
                    sbMessage.Append(strResourceName);
                    throw new WorkerLoaderException(sbMessage.ToString());
                }
                bExpectedWorkerLib = bAssemblyUncompressedBytes;
            }

            // Dynamic Linking: open an existing extracted WorkerLib file, or create the
            // extract path and file from the resource; then load it if its content matches
            // the resource, otherwise delete it and try again.
            FileStream fsExtractWorkerLibFile = null;
            FileStream fsExtractedWorkerLibFile = null;
            // sleep 0.1 second between retries
            int iRetryMilliseconds = 100;
            // The loop allows up to 100 attempts, with a 100 ms sleep on most failure paths, so
            // the retry time is about 10 seconds in total. Several processes or threads may race
            // to extract the same file. Each attempt either opens an existing file, creates the
            // missing directory, writes a new file, or deletes a file that does not match, and
            // then starts over. The library is loaded only from a file whose content has been
            // checked.
            for (int nDylibLoadTry = 0; nDylibLoadTry < 100; nDylibLoadTry++)
            {
                // Create an extraction file if one not found, and load it.
                try
                {
                    // The file is opened with FileShare.Read, so no one can write to it while it
                    // is being compared and passed to LoadLibrary.
                    fsExtractWorkerLibFile = File.Open
                    (
                        m_strWorkerLibNameAndPath,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.Read
                    );
                }
                catch (DirectoryNotFoundException)
                {
                    // Create the extraction path, which includes all
                    // (if any) missing directory levels.  Let me know
                    // if this fails for some reason other than
                    // "path already exists"...
                    try
                    {
                        // CreateDirectory also creates any missing parent folders and does nothing
                        // if the folder already exists. The next attempt then reaches the
                        // file-open step again.
                        DirectoryInfo diCreateExtractPath = Directory.CreateDirectory(strExtractPath);
                        // no exception thrown; directory exists, try again.
                        continue;
                    }
                    catch (IOException)
                    {
                        // ignore exceptions like "directory already exists" in multithreaded environment!!
                        Thread.Sleep(iRetryMilliseconds);
                        // Another thread may have created the directory at the same moment. An
                        // IOException counts as success if the directory now exists; otherwise the
                        // exception is passed on.
                        if (Directory.Exists(strExtractPath))
                        {
                            continue;
                        }
                        // else no success: 
                        throw;
                    }
                }
                catch (FileNotFoundException)
                {
                    // Make sure we do not create the file twice, since its open and another thread
                    // creates the file.                    
                    try
                    {
                        // FileMode.CreateNew with FileShare.None means only one writer can create
                        // the file. A loser gets an IOException, sleeps, and retries, and the
                        // retry then opens the winner's file.
                        fsExtractedWorkerLibFile = File.Open
                        (
                            m_strWorkerLibNameAndPath,
                            FileMode.CreateNew,
                            FileAccess.Write,
                            FileShare.None
                        );

                        // Write the file out...
                        fsExtractedWorkerLibFile.Write(bExpectedWorkerLib, 0, bExpectedWorkerLib.Length);
                    }
                    catch (IOException)
                    {
                        // ignore exceptions like "directory already exists" in multithreaded environment!!
                        Thread.Sleep(iRetryMilliseconds);
                        // else no success: 
                        continue;
                    }
                    finally
                    {
                        if (fsExtractedWorkerLibFile != null)
                        {
                            fsExtractedWorkerLibFile.Close();
                            fsExtractedWorkerLibFile = null;
                        }
                    }
                    // File written; open it again to check and load it.
                    continue;
                }
                catch (IOException)
                {
                    // ignore exceptions like "directory already exists" in multithreaded environment!!
                    Thread.Sleep(iRetryMilliseconds);
                    continue;
                }

                // Compare the extracted worker DLL with the resource...
                bool bExtractedFileOK = false;
                try
                {
                    // A file that is partly written or stale has a different length or different
                    // content, so it is rejected instead of loaded.
                    bExtractedFileOK = WorkerLibFileMatches(fsExtractWorkerLibFile, bExpectedWorkerLib);
                    if (bExtractedFileOK)
                    {
                        // Load the file while it is held open against writers.
                        m_hWorkerLib = LoadLibrary(m_strWorkerLibNameAndPath);
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(iRetryMilliseconds);
                    continue;
                }
                finally
                {
                    // The handle is closed only after LoadLibrary has returned. Once loaded, the
                    // module stays mapped, so later deletes of the file fail for as long as it is
                    // loaded.
                    fsExtractWorkerLibFile.Close();
                    fsExtractWorkerLibFile = null;
                }

                // clean up the exracted Worker lib file if it is corrupt or incomplete.
                if (!bExtractedFileOK)
                {
                    // File apparently not completed by compare, get rid of it.
                    try
                    {
                        // Deleting a file that does not match lets the next attempt create it
                        // fresh. If the delete fails because another thread holds the file, the
                        // loop waits and retries.
                        File.Delete(m_strWorkerLibNameAndPath);
                    }
                    catch (IOException) // maybe a race condition where another thread creates the file again before me
                    {
                        Thread.Sleep(iRetryMilliseconds);
                        continue;
                    }
                }
                // if SmartZone library specified was loaded, break out of loop...
                if (m_hWorkerLib != IntPtr.Zero)
                { // Break from the loaded worker library loop...
                    break;
                }
            }

            // If we're not successful, report the worker lib file extract 
            // name and path that could not be loaded...
            if (m_hWorkerLib == IntPtr.Zero)
            {
                String strMessage = "Failed to load dynamic link library.\nUnable to find and load library\n" + m_strWorkerLibNameAndPath;
                throw new WorkerLoaderException(strMessage);
            }
        }

        // Compare the content of an opened WorkerLib file with the expected image.
        private static bool WorkerLibFileMatches(FileStream fsWorkerLibFile, byte[] bExpected)
        {
            // A length mismatch rejects the file before any bytes are read. An empty expected
            // image matches only an empty file.
            if (fsWorkerLibFile.Length != bExpected.Length)
            {
                return false;
            }
            byte[] bActual = new byte[bExpected.Length];
            int iOffset = 0;
            while (iOffset < bActual.Length)
            {
                int nRead = fsWorkerLibFile.Read(bActual, iOffset, bActual.Length - iOffset);
                // A short read before the expected length is treated as a mismatch.
                if (0 == nRead)
                {
                    return false;
                }
                iOffset += nRead;
            }
            for (int i = 0; i < bActual.Length; i++)
            {
                if (bActual[i] != bExpected[i])
                {
                    return false;
                }
            }
            return true;
        }

        // Decompress the SSM file.
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private bool SSMUnpack(byte[] InBuffer, byte[] OutBuffer)
        {
            // The input must be a complete SSM stream that ends in the 0xFF 0xFF marker. Indexes
            // are not bounds-checked per step, so a stream without the marker runs past the end of
            // an array.
            UInt32 N, Length, Offset;
            Byte Code;
            Int32 In_Idx, Out_Idx;

            In_Idx = 0;
            Out_Idx = 0;

            for (; ; )
            {
                Code = InBuffer[In_Idx++];

                // Codes below 0xC0 are single literal bytes, mapped through SSMInverseFreq, so
                // each one adds exactly one output byte and uses one input byte.
                if (Code < 0xC0)
                {
                    OutBuffer[Out_Idx++] = SSMInverseFreq[Code];
                    continue;
                }
                else if (Code >= 0xF0)
                {
                    // For codes 0xF0 to 0xFE the low nibble n means n + 1 raw bytes follow and are
                    // copied unchanged, so 0xF0 copies 1 byte and 0xFE copies 15. Code 0xFF is the
                    // end marker and is valid only when the next input byte is 0xFF; any other
                    // byte after it fails the unpack.
                    if ((Code &= 0xF) == 0xF)
                    {
                        if (InBuffer[In_Idx++] == 0xFF)
                        {
                            break;
                        }
                        else
                        {
                            // bad Decompress Forumla 
                            return false;
                        }
                    }
                    // The post-decrement test runs the body n + 1 times. For example, Code 0xF2
                    // copies 3 bytes.
                    do
                        OutBuffer[Out_Idx++] = InBuffer[In_Idx++];
                    while (Code-- != 0);

                    continue;
                }

                // The remaining codes, 0xC0 to 0xEF, start a back-reference. The code byte and the
                // next input byte form the 16-bit value N.
                N = ((UInt32)Code << 8) + InBuffer[In_Idx++];

                // Bit 0x2000 of N, which is bit 0x20 of the code byte, picks the form. The short
                // form is two bytes with a length of 3 to 10 and an offset of 0 to 1023. The long
                // form reads a third byte, with a length of 4 to 67 and a 14-bit offset.
                if ((N & 0x2000) == 0)
                {
                    // For example, bytes C5 12 give N = 0xC512 with bit 0x2000 clear. Length is
                    // ((0xC512 >> 10) & 7) + 3 = 1 + 3 = 4, and Offset is 0xC512 & 0x3FF = 274.
                    Length = ((N >> 10) & 7) + 3;
                    Offset = N & 0x3FF;
                }
                else
                {
                    // For example, bytes E1 45 07 give N = 0xE145 with bit 0x2000 set. Length is
                    // ((0xE145 >> 6) & 0x3F) + 4 = 5 + 4 = 9, and Offset is ((0x45 & 0x3F) << 8) +
                    // 0x07 = 263.
                    Length = ((N >> 6) & 0x3F) + 4;
                    Offset = ((N & 0x3F) << 8) + InBuffer[In_Idx++];
                }

                // The distance back is Offset + 1, so Offset 0 repeats the last byte written. The
                // copy goes one byte at a time, so a length larger than the distance repeats bytes
                // it has just produced, as a run.
                Int32 start = Out_Idx - ((Int32)Offset + 1);
                while (Length-- > 0)
                    OutBuffer[Out_Idx++] = OutBuffer[start++];
            }
            // Success requires the end marker to be reached with exactly OutBuffer.Length bytes
            // produced, which is the UPSize from the header.
            if (In_Idx > InBuffer.Length)
            {
                // decompress did not end properly
                return false;
            }
            else if (OutBuffer.Length != Out_Idx)
            {
                // decompress had problems
                return false;
            }

            return true;    // all is good
        }
        #endregion Implementation
    }    // End of WorkerLoader




}
