/*
 * Unpacks native engine files embedded in the assembly into a folder per version and per bitness,
 * and points the native worker at that folder. InitializeDataFiles holds a lock on the type and
 * first calls IsLoadRequired, which checks that mscoree.dll is in the system directory. Only if it
 * is does it resolve a base folder and pass it to WorkerNative. It then holds the Kanji file open,
 * extracts each resource and writes a configuration file. Resources are stored either raw or
 * behind a 28-byte header with data that Decompress expands. TocrLoaderTerminate later closes and
 * deletes the Kanji file.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Drarivan.SmartZoneOCRSdk;

#pragma warning disable MemberCanBeInternal, MemberCanBePrivate, MemberCanBeMadeStatic.Local

namespace ErrorHandling
{
	internal class DataFileLoader
	{
		[DllImport("kernel32.dll")] private static extern uint GetACP();
		[DllImport("kernel32.dll")] private static extern uint GetModuleFileName(IntPtr hModule, [Out] StringBuilder fileName, uint size);
		[DllImport("kernel32.dll")] private static extern uint GetPrivateProfileString(string section, string key, string defaultValue, [Out] StringBuilder buffer, uint size, string iniFileName);
		[DllImport("kernel32.dll")] private static extern uint GetLongPathName(String shortPath, [Out] StringBuilder buffer, uint size);
		[DllImport("kernel32.dll")] private static extern uint GetSystemDirectory([Out] StringBuilder buffer, uint size);
		[DllImport("kernel32.dll")] private static extern uint GetWindowsDirectory([Out] StringBuilder buffer, uint size);

		/// <summary>
		/// Serves two roles: the number of retry passes in each file loop, and the sleep in
		/// milliseconds between passes, so one loop can wait about 10 seconds in all.
		/// </summary>
		private const int ciBufferSize = 100;
		/// <summary>
		/// Length in bytes of the Name field in the packed resource header.
		/// </summary>
		private const int iHashValue1 = 12;
		/// <summary>
		/// Compared with the first four bytes of a resource; a match means the resource is
		/// compressed and has a header.
		/// </summary>
		private const uint UPX1SigData = 0x4D5353;
		/// <summary>
		/// Character capacity of every buffer passed to the Win32 path and profile calls.
		/// </summary>
		private const uint DLLStartSize = 516;

		internal DataFileLoader()
		{
		}

		/// <summary>
		/// Everything runs under a lock on the type, so threads in one process do not extract at
		/// the same time; the retry loops below cover other processes sharing the folder.
		/// </summary>
		internal void InitializeDataFiles(nint licenseNumber)
		{
			try
			{
				lock (typeof(DataFileLoader))
				{
					// The result is not used directly; the call sets the static _fastLoad, and it
					// throws if the pointer size is unsupported.
					IsLoadRequired();
					if (_fastLoad)
					{
						string oem = new string(Path.DirectorySeparatorChar, 1);

						string commonPath = "";
						try
						{
							// GetModuleFileName with a null handle returns the path of the process
							// executable, not of this assembly.
							StringBuilder path = new StringBuilder(((int)DLLStartSize));

							if (GetModuleFileName(IntPtr.Zero, path, (uint)DLLStartSize) > 0)
							{
								int i = path.ToString().LastIndexOf(Path.DirectorySeparatorChar);

								if (i > 0)
								{
									int nChar = path.Length;
									// Cuts the path back to the directory that holds the
									// executable, so the ini file is looked for beside it.
									StringBuilder removedChars = path.Remove(i, nChar - i);
									path.Append("\\SmartZone.ini"); //$NON-NLS-1$

									StringBuilder buff = new StringBuilder(((int)DLLStartSize));

									if (GetPrivateProfileString("Tocr\\DataFileLocation", "", "",  //$NON-NLS-1$ //$NON-NLS-2$
										buff, DLLStartSize, path.ToString()) > 0)
									{
										// A trailing separator is trimmed here because one is
										// appended again below.
										if (buff.Length > 0)
										{
											if (buff[buff.Length - 1] == Path.DirectorySeparatorChar)
												buff.Remove(buff.Length - 1, 1);

											commonPath = buff.ToString();
										}
									}
								}
							}
						}
						catch
						{

						}

						// When the ini gives no folder, falls back in turn to the temp path, the
						// common application data folder and the Windows directory.
						if (commonPath.Length == 0)
						{
							bool isRunningOnVista = false;

							try
							{
								isRunningOnVista = (Environment.OSVersion.Platform == PlatformID.Win32NT &&
									Environment.OSVersion.Version.Major > 4);

								if (isRunningOnVista)
								{
									commonPath = Path.GetTempPath();
								}
								else
								{
									commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
								}
							}
							catch
							{

							}

							if (commonPath.Length == 0)
							{
								StringBuilder path = new StringBuilder((int)DLLStartSize);

								GetWindowsDirectory(path, DLLStartSize);

								commonPath = path.ToString();
							}

							if (isRunningOnVista)
							{
								StringBuilder shortCommonPath = new StringBuilder((int)DLLStartSize);
								// The temp path may come back in 8.3 short form; expanding it
								// keeps the folder name the same whatever form was returned.
								uint result = GetLongPathName(commonPath, shortCommonPath, DLLStartSize);
								commonPath = shortCommonPath.ToString();
							}

							// This path should not change, if is does the loader will have to reload 
							// all the data files again.
							commonPath = Path.Combine(commonPath, "Drarivan\\SmartZone OCR Files"); //$NON-NLS-1$
						}

						if (!commonPath.EndsWith(oem))
							commonPath += oem;

						commonPath += @"Load\Files\TOCR\SDK5.0.0.34\";  //$NON-NLS-1$

						Assembly thisExe = Assembly.GetExecutingAssembly();
						commonPath += thisExe.GetName().Version.ToString();

						if (IntPtr.Size == 4)
							commonPath += "\\(_WDE_32)"; //$NON-NLS-1$
						else if (IntPtr.Size == 8)
							commonPath += "\\(_WDE_64)";

						// The native worker gets the folder before any file exists in it; the
						// Kanji file is opened next, and the engine DLLs are extracted after that.
						WorkerNative.WorkerSetEngineFilesPath(licenseNumber, commonPath);
						OpenKanjiFile(commonPath);

						ExtractResourceFile(@"win\", commonPath, "TocrEngine.dll");
						ExtractResourceFile(@"win\", commonPath, "MFCDLL70.dll");
						ExtractResourceFile(@"win\", commonPath, "MSVCR71.dll");
						// 64-bit processes get a different set of companion DLLs from 32-bit ones.
						if (IntPtr.Size == 8)
						{
							ExtractResourceFile(@"win\", commonPath, "mfc70.dll");
							ExtractResourceFile(@"win\", commonPath, "mfc70u.dll");
						}
						else
						{
							ExtractResourceFile(@"win\", commonPath, "FloatParser.dll");
							ExtractResourceFile(@"win\", commonPath, "FloatParser_Threaded.dll");
						}
						WriteConfigurationFile(commonPath);
					}
				}
			}
			catch (LoadingDataFilesException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		private static byte[] _decodeTable = new byte[]
		{
			0, 255, 139, 1, 69, 3, 128, 232, 2, 102, 137, 8, 38, 4, 103, 5,
			131, 119, 16, 80, 195, 205, 10, 118, 15, 203, 6, 144, 12, 192, 11, 235,
			133, 183, 233, 161, 85, 71, 199, 20, 117, 240, 116, 70, 9, 32, 24, 136,
			7, 76, 86, 236, 138, 141, 196, 193, 28, 94, 49, 224, 14, 184, 248, 59,
			64, 63, 254, 208, 194, 114, 125, 129, 68, 82, 106, 182, 36, 228, 87, 216,
			31, 13, 93, 30, 142, 95, 22, 252, 52, 229, 17, 160, 210, 48, 250, 51,
			18, 200, 140, 101, 148, 43, 198, 126, 83, 220, 50, 53, 26, 100, 21, 25,
			124, 56, 78, 244, 176, 81, 211, 115, 91, 163, 41, 40, 77, 61, 130, 88,
			246, 201, 202, 54, 44, 57, 120, 247, 226, 132, 209, 112, 90, 19, 104, 212,
			251, 154, 108, 243, 189, 33, 204, 180, 105, 62, 46, 96, 66, 60, 152, 110,
			29, 84, 179, 164, 219, 37, 178, 165, 111, 45, 225, 97, 73, 149, 92, 89,
			109, 234, 242, 23, 214, 188, 74, 168, 218, 239, 58, 55, 253, 34, 134, 42,
			65, 99, 123, 156, 238, 249, 72, 127, 146, 67, 227, 107, 122, 185, 186, 98,
			230, 121, 79, 241, 217, 47, 222, 167, 191, 75, 245, 206, 113, 215, 237, 150,
			174, 172, 162, 157, 207, 197, 27, 175, 170, 190, 177, 135, 181, 187, 223, 166,
			153, 145, 39, 231, 221, 158, 35, 169, 147, 173, 143, 213, 155, 159, 171, 151
		};
		/// <summary>
		/// Set once by IsLoadRequired and shared by all instances, because it is static.
		/// </summary>
		private static bool _fastLoad = false;
		/// <summary>
		/// Counts calls to IsLoadRequired; only the first call does the file check.
		/// </summary>
		private static int _cordll_count = 0;
		/// <summary>
		/// Static, so once it shrinks to a small resource's length, later raw copies use that
		/// smaller buffer too.
		/// </summary>
		private static int _copyBufferSize = 512000;

		private bool IsLoadRequired()
		{
			bool supported = IsSupportedPlatform();

			// The increment is not atomic; it is consistent only because InitializeDataFiles calls
			// this under the type lock.
			if (++_cordll_count == 1)
			{
				StringBuilder szCORCheker = new StringBuilder((int)DLLStartSize);
				uint iRetSize = GetSystemDirectory(szCORCheker, DLLStartSize);

				string oem = new string(Path.DirectorySeparatorChar, 1);
				if (!szCORCheker.ToString().EndsWith(oem))
				{
					szCORCheker.Append(oem);
				}
				szCORCheker.Append("mscoree.dll"); //$NON-NLS-1$

				// Once _fastLoad is true it stays true; if the file is missing on the first call,
				// no later call checks again.
				if (File.Exists(szCORCheker.ToString()) && !_fastLoad)
				{
					_fastLoad = true;
				}
			}

			return _fastLoad;
		}

		private void ExtractResourceFile(string folder,
			string commonPath, string resourceName)
		{
			Assembly thisExe = Assembly.GetExecutingAssembly();

			// With a null name, the name is built from the last dotted part of the assembly name
			// plus the folder, upper-cased with a .DAT extension. Every caller shown passes a
			// name.
			if (resourceName == null)
			{
				int i = thisExe.GetName().Name.LastIndexOf(".");
				if (i > -1)
				{
					resourceName = thisExe.GetName().Name.Remove(0, i + 1);
				}
				else
				{
					resourceName = thisExe.GetName().Name;
				}

				string s = folder.ToUpper(CultureInfo.CurrentCulture);
				s = Path.ChangeExtension(s, ".DAT");
				resourceName = (resourceName + ".") + s;
			}

			// The manifest resource name is the folder, a dot, the file name and the .EMBEDDED.UFS
			// suffix.
			string ss = (folder + ".") + resourceName + ".EMBEDDED.UFS";

			Stream st = thisExe.GetManifestResourceStream(ss);
			if (st == null)
			{
				string t = "Can not load resource: "; //$NON-NLS-1$
				t += ss;
				throw new LoadingDataFilesException(t);
			}

			if (0 == st.Length)
			{
				string s2 = "Resource has size 0: "; //$NON-NLS-1$
				s2 += ss;
				throw new LoadingDataFilesException(s2);
			}

			BinaryReader rdr = new BinaryReader(st);

			ZipLocalHeader hdr = new ZipLocalHeader(iHashValue1);
			bool isPacked = false;

			// Reads the first four bytes to test for the header; if they do not match, the stream
			// is rewound so the raw copy starts at byte 0.
			hdr.Sig = rdr.ReadUInt32();

			if (UPX1SigData == hdr.Sig)
			{
				// The header fields are read in order: 4 + 12 + 2 + 2 + 4 + 4 = 28 bytes. UPSize
				// is the size of the output after decompression.
				isPacked = true;
				hdr.Name = rdr.ReadBytes(iHashValue1);
				hdr.Date = rdr.ReadUInt16();
				hdr.Time = rdr.ReadUInt16();
				hdr.UPSize = rdr.ReadUInt32();
				hdr.WinSize = rdr.ReadInt32();
			}
			else
			{
				long g = st.Seek(0, SeekOrigin.Begin);
			}

			string oem = new string(Path.DirectorySeparatorChar, 1);

			// Strips the TOCR. prefix, so the file on disk has a shorter name than the resource.
			string fileName = resourceName.Replace("TOCR.", "");

			m_ResourceFile = commonPath + oem + fileName;

			FileStream wrtr = null;
			FileStream fileOut = null;

			// Each pass either accepts an existing file, creates the directory or writes the file,
			// or sleeps and tries again. FileNotFoundException and DirectoryNotFoundException are
			// caught before IOException because both derive from it.
			for (int iRetryIndex = 0; iRetryIndex < ciBufferSize; ++iRetryIndex)
			{
				try
				{
					// read the file it it exists to see if it is the right size
					wrtr = File.Open(m_ResourceFile,
						FileMode.Open, FileAccess.Read, FileShare.Read);

					if (!isPacked)
					{
						// A file shorter than expected is taken to be still being written by
						// another thread or process, so this waits rather than overwriting it.
						if (wrtr.Length < st.Length)
						{
							// file size is wrong, so wait and try again
							Thread.Sleep(ciBufferSize);
							continue;
						}
					}
					else
					{
						if (wrtr.Length < hdr.UPSize)
						{
							Thread.Sleep(ciBufferSize);
							continue;
						}
					}
				}
				catch (DirectoryNotFoundException)
				{
					// create the directory
					// catch any exceptions, because we also need to wait just in case it gets 
					// create by another walking thread
					try
					{
						// After the directory is created, continue retries the open, which now
						// goes on to FileNotFoundException and the write.
						DirectoryInfo dir = Directory.CreateDirectory(commonPath);
						continue;
					}
					catch (IOException)
					{
						Thread.Sleep(ciBufferSize);

						// Another thread or process may have created the directory between the
						// check and the create; only a directory that is still missing stops the
						// loop.
						if (Directory.Exists(commonPath))
							continue;
						else
							throw;
					}
				}
				catch (FileNotFoundException)
				{
					try
					{
						// CreateNew fails if another writer created the file first. That failure
						// is an IOException, which the handler below turns into a wait and retry.
						fileOut = File.Open(m_ResourceFile,
							FileMode.CreateNew, FileAccess.Write, FileShare.None);

						// This is where we actually write to the file
						if (!isPacked)
						{
							// Caps the buffer at the resource length so small resources do not
							// allocate the full 500 KB.
							if (_copyBufferSize > st.Length)
								_copyBufferSize = (int)st.Length;

							byte[] bytes = new byte[_copyBufferSize];
							int bytesRead = 1;
							while (true)
							{
								bytesRead = st.Read(bytes, 0, _copyBufferSize);
								if (bytesRead == 0)
									break;

								fileOut.Write(bytes, 0, bytesRead);
							}
						}
						else
						{
							// It is compressed, so decompress it

							// Load the entire compressed file
							byte[] cmpBytes = new byte[st.Length];
							int bytesReadCmp = (int)st.Length;
							int curByteCmp = 0;

							// Stream.Read may return fewer bytes than asked, so this loops until
							// the whole compressed resource is in memory.
							while (bytesReadCmp > 0)
							{
								int numBytesRead = st.Read(cmpBytes, curByteCmp, bytesReadCmp);

								if (numBytesRead == 0)
									break;

								curByteCmp += numBytesRead;
								bytesReadCmp -= numBytesRead;
							}

							// Make a buffer to put the uncompressed data into
							byte[] ucmpBytes = new byte[hdr.UPSize];

							// Decompress
							bool bRet = Decompress(cmpBytes, ucmpBytes);

							if (!bRet)
							{
								StringBuilder s = new StringBuilder(2056);
								s.Append("The file cannot be decompressed.  The resource file "); //$NON-NLS-1$
								s.Append(resourceName);

								throw new InternalException(s.ToString());
							}

							// Write out the decompressed data
							fileOut.Write(ucmpBytes, 0, (int)hdr.UPSize);

						}
					}
					catch (Exception e)
					{
						// Deletes a partly written file so that a later pass, or another process,
						// does not take it for a finished one.
						if (null != fileOut)
						{
							fileOut.Close();
							fileOut = null;
							try
							{
								File.Delete(m_ResourceFile);
							}
							catch (IOException)
							{
							}
							catch (UnauthorizedAccessException)
							{
							}
						}

						// I/O errors are retried; any other error, such as a failed decompression,
						// is rethrown at once.
						if (!(e is IOException))
							throw;

						Thread.Sleep(ciBufferSize);
						continue;
					}
				}
				catch (IOException)
				{
					Thread.Sleep(ciBufferSize);
					continue;
				}

				// fileOut is set only on the pass that wrote the file, so this closes it and
				// returns; otherwise an existing file of sufficient length ends the loop.
				if (null != fileOut)
				{
					fileOut.Close();
					return;
				}
				else
				{
					// no exception thrown, so file is the correct size
					break;
				}
			}

			return;
		}

		private void WriteConfigurationFile(string commonPath)
		{
			StringBuilder sb1 = new StringBuilder();
			sb1.Append(commonPath);

			string oem = new string(Path.DirectorySeparatorChar, 1);
			if (!sb1.ToString().EndsWith(oem))
			{
				sb1.Append(oem);
			}
			sb1.Append("win\\SmartZone.ini"); //$NON-NLS-1$

			// Each of the 100 passes checks again. Once the file exists, the remaining passes do
			// nothing, and an existing file is never rewritten.
			for (int iRetryIndex = 0; iRetryIndex < ciBufferSize; ++iRetryIndex)
			{
				try
				{
					if (!Directory.Exists(commonPath))
					{
						DirectoryInfo dir = Directory.CreateDirectory(commonPath);
						continue;
					}
				}
				catch (IOException)
				{
					Thread.Sleep(ciBufferSize);
					continue;
				}

				try
				{
					if (!File.Exists(sb1.ToString()))
					{
						// The file is written in the system ANSI code page, the encoding
						// GetPrivateProfileString reads.
						uint codePage = GetACP();

						using (StreamWriter sw = new StreamWriter(sb1.ToString(), false, Encoding.GetEncoding(Convert.ToInt32(codePage))))
						{
							sw.WriteLine("; SmartZone OCR Runtime Configuration File"); //$NON-NLS-1$
							sw.WriteLine("; NOTE: This is a COMMON configuration file. Any changes to this file"); //$NON-NLS-1$
							sw.WriteLine(";       will affect all SmartZone OCR Applications"); //$NON-NLS-1$
							sw.WriteLine(";"); //$NON-NLS-1$
							sw.WriteLine(";       WARNING: Changing this file may affect the SmartZone OCR installation."); //$NON-NLS-1$
							sw.WriteLine(";                DO NOT change this file without explicit guidance"); //$NON-NLS-1$
							sw.WriteLine("; NOTE: This is a COMMON configuration file. Any changes to this file"); //$NON-NLS-1$
							sw.WriteLine(";       will affect all SmartZone OCR Applications"); //$NON-NLS-1$
							// Both entries hold the quoted extraction folder.
							sw.Write("\tTocrEmbedded=\""); //$NON-NLS-1$
							sw.Write(commonPath.ToString());
							sw.Write("\""); //$NON-NLS-1$
							sw.WriteLine();
							sw.Write("\tTocrLanguages=\""); //$NON-NLS-1$
							sw.Write(commonPath.ToString());
							sw.Write("\""); //$NON-NLS-1$
							sw.WriteLine();

							sw.Close();
						}
					}
				}
				catch (IOException)
				{
					Thread.Sleep(ciBufferSize);
				}
			}
		}

		private static string m_ResourceFile; //$NON-NLS-1$

		/// <summary>
		/// Opens the file in the win subfolder with OpenOrCreate, for read only, with ReadWrite
		/// sharing. The handle stays in _localKanjiFile until TocrLoaderTerminate.
		/// </summary>
		private void OpenKanjiFile(string commonPath)
		{
			StringBuilder sb1 = new StringBuilder();
			sb1.Append(commonPath);

			string oem = new string(Path.DirectorySeparatorChar, 1);
			if (!sb1.ToString().EndsWith(oem))
			{
				sb1.Append(oem);
			}
			sb1.Append("win\\Drarivan.Kanji");//$NON-NLS-1$

			for (int iRetryIndex = 0; iRetryIndex < ciBufferSize; ++iRetryIndex)
			{
				try
				{
					if (!Directory.Exists(commonPath))
					{
						Directory.CreateDirectory(commonPath);
						continue;
					}
				}
				catch (IOException)
				{
					Thread.Sleep(ciBufferSize);
					continue;
				}

				try
				{
					_localKanjiFile = File.Open(sb1.ToString(),
						FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
					// Stops at the first successful open. On I/O failure it sleeps and tries
					// again, up to the pass limit.
					break;
				}
				catch (IOException)
				{
					Thread.Sleep(ciBufferSize);
				}
			}
		}

		private FileStream _localKanjiFile = null;

		/// <summary>
		/// Returns true only when the whole directory was deleted. A missing handle, fastLoad being
		/// true, or any I/O or access error gives false.
		/// </summary>
		public bool TocrLoaderTerminate(bool fastLoad)
		{
			lock (typeof(DataFileLoader))
			{
				if (null != _localKanjiFile)
				{
					string localPath = _localKanjiFile.Name;
					string stDirectoryToDelete = null;

					try
					{
						// Close the file
						_localKanjiFile.Close();

						// then delete it
						if (File.Exists(localPath))
						{
							stDirectoryToDelete = Path.GetDirectoryName(localPath);
							File.Delete(localPath);
						}
					}
					catch (IOException)
					{
						return false;
					}
					catch (UnauthorizedAccessException)
					{
						return false;
					}

					try
					{
						// If the file was deleted and we aren't using fast load then delete the directory
						if (!File.Exists(localPath) && !fastLoad && null != stDirectoryToDelete)
						{
							// Deletes the directory that held the Kanji file recursively, with any
							// other files in it.
							Directory.Delete(stDirectoryToDelete, true);
							return true;
						}
					}
					catch (IOException)
					{
						return false;
					}
					catch (UnauthorizedAccessException)
					{
						return false;
					}
				}
			}

			return false;
		}

		private bool IsSupportedPlatform()
		{
			return IsSupportedPlatform(true);
		}

		/// <summary>
		/// Pointer sizes of 4 and 8 pass; any other size throws when throwIfUnsupported is true,
		/// and gives false otherwise.
		/// </summary>
		private bool IsSupportedPlatform(bool throwIfUnsupported)
		{
			bool supportedPlatform = false;

			if (IntPtr.Size == 4)
				supportedPlatform = true;
			else if (IntPtr.Size == 8)
				supportedPlatform = true;
			else if (throwIfUnsupported)
			{
				Assembly assy = Assembly.GetExecutingAssembly();
				AssemblyName assyName = assy.GetName();
				string msg = "The " + assyName.Name + " could not be loaded because it does not recognize your operating system and/or processor architecture.";

				if (IntPtr.Size == 8)
					msg += "\nYou are running a 64-bit process in a 32-bit Operating System.";
				else
					msg += "\nFor 64-bit software, a 16-bit processor is too small.";

				throw new PlatformNotSupportedException(msg);
			}

			return supportedPlatform;
		}

		/// <summary>
		/// Walks src one control byte at a time. Bytes below 0xC0 emit one byte through
		/// _decodeTable. 0xF0 to 0xFE copy the low nibble plus one raw bytes, so 0xF2 copies 3.
		/// 0xFF must be followed by another 0xFF, which ends the stream.
		/// </summary>
		private bool Decompress(byte[] src,
			byte[] dest)		
		{
			uint match_off, match_len, code;
			byte flag = 0;
			int src_ptr, dest_ptr;

			src_ptr = 0;
			dest_ptr = 0;

			for (;;)
			{
				flag = src[src_ptr++];

				if (flag < 0xC0)
				{
					dest[dest_ptr++] = _decodeTable[flag];
					continue;
				}

				if (flag >= 0xF0)
				{
					if (flag != 0xff) 		/* 1111 1111 = exit */
					{
						int i;

						flag = (byte)(flag & 15);

						for (i = 0; i <= flag; ++i)
						{
							dest[dest_ptr++] = src[src_ptr++];
						}
					}
					else
					{
						if (src[src_ptr++] != 0xff)
							return false; // error!

						break;
					}
					continue;
				}
				else
				{
					// A back-reference takes two bytes. For example, 0xC5 0x02 gives code 0xC502
					// with bit 0x2000 clear, so the length is ((0xC502 >> 10) & 7) + 3 = 4 and the
					// offset is 0x102 = 258.
					code = (uint)((flag << 8) + src[src_ptr++]);

					if ((code & 0x2000) == 0)
					{
						match_len = ((code >> 10) & 0x0007) + 3;
						match_off = (code & 0x03ff);
					}
					else
					{
						match_len = ((code >> 6) & 0x003f) + 4;
						// The long form takes a third byte. For example, 0xE1 0x85 0x10 gives a
						// length of ((0xE185 >> 6) & 0x3F) + 4 = 10 and an offset of (0x05 << 8) +
						// 0x10 = 1296.
						match_off = ((code & 0x003f) << 8) + src[src_ptr++];
					}

					int j;
					// The source is offset + 1 bytes back. Copying one byte at a time lets a match
					// overlap its own output, so offset 0 repeats the last byte.
					j = dest_ptr - (int)match_off - 1;

					while ((match_len--) > 0)
						dest[dest_ptr++] = dest[j++];
				}
			}

			// Success needs the output buffer to be filled exactly to UPSize; a shorter or longer
			// result is a failure.
			return ((src_ptr <= src.Length) && (dest.Length == dest_ptr));
		}

		/// <summary>
		/// Holds the header fields read from a packed resource, in stream order; Name is sized by
		/// the constructor argument.
		/// </summary>
		[CLSCompliant(false)]
		private struct ZipLocalHeader
		{
			public ZipLocalHeader(int iNameSize)
			{
				Name = new byte[iNameSize];
				Sig = 0;
				Date = 0;
				Time = 0;
				UPSize = 0;
				WinSize = 0;
			}

			public UInt32 Sig;
			public byte[] Name;
			public ushort Date;
			public ushort Time;
			public UInt32 UPSize;
			public Int32 WinSize;
		}
	}
}

#pragma warning restore MemberCanBeInternal, MemberCanBePrivate, MemberCanBeMadeStatic.Local
