/*
 * Sets up and tears down the library's PDF and PostScript support and offers shared helpers:
 * format detection from a stream's first bytes, compression checks by page bit depth, and 16.16
 * fixed-point conversions. Initialize resolves the resource directory once, then registers a
 * per-thread context in threadContexts and creates or reuses the shared PostScript engine.
 * Terminate releases both for the calling thread and disposes each once its FQ reads 0.
 * threadContexts doubles as the lock for both methods, and psEngineMutex guards the engine.
 * ProcessWithEngine relies on Initialize having created the engine.
 */
namespace ImageGear.Formats.PDF
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Threading;
	using A;
	using ImageGear.Core;
	using ImageGear.Formats;
	using ImageGear.Formats.Common;
	using ImageGear.Formats.PDF.Signatures;
	using ImageGear.Formats.Vector;

	public sealed class ImGearPDF
	{
		/// <summary>
		/// Default source of candidate install directories for ResolveResourcePath; it can be
		/// replaced through PathProvider.
		/// </summary>
		private class DefaultPathProvider : WSC
		{
			public DefaultPathProvider()
			{
			}

			/// <summary>
			/// Returns the executing assembly's location cut after its last BVC.B(462), keeping
			/// that character at the end.
			/// </summary>
			string WSC.A()
			{
				string installPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
				int index = installPath.LastIndexOf(BVC.B(462));
				installPath = installPath.Remove(index + 1, installPath.Length - index - 1);
				return installPath;
			}

			string WSC.B()
			{
				// Directory.GetParent on the local path of the code base gives the folder that
				// contains the assembly file.
				return System.IO.Directory.GetParent(new Uri(System.Reflection.Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath).FullName;
			}

			string WSC.C()
			{
				// Registry.GetValue returns null when the key is absent and the empty-string
				// default when only the value is missing; the IsNullOrEmpty checks reject both.
				return (string)Microsoft.Win32.Registry.GetValue(BVC.B(32314), BVC.B(32425), string.Empty);
			}

			bool WSC.D(string A)
			{
				return System.IO.Directory.Exists(A);
			}
		}

		/// <summary>
		/// Initialize fills this only while it is empty, so resource paths passed to later
		/// Initialize calls are ignored.
		/// </summary>
		private static string resourceDirectory = "";

		private static readonly string pdfResourceFolder = BVC.B(19361);

		private static readonly string psEngineFile = BVC.B(19388);

		private static WSC pathProvider = new DefaultPathProvider();

		/// <summary>
		/// Holds one context per managed thread; the list is also the monitor lock for Initialize
		/// and Terminate.
		/// </summary>
		private static ArrayList threadContexts = new ArrayList();

		private static TPC psEngine = null;

		private static Mutex psEngineMutex = new Mutex();

		private static ImGearX509Certificate2Collection trustedCertificates = new ImGearX509Certificate2Collection();

		private static short pointsPerInch = 72;

		private static short screenResolution = 96;

		private static short defaultBitDepth = 24;

		private static short defaultResolution = 300;

		private static short bitsPerComponent = 8;

		internal static WSC PathProvider
		{
			get
			{
				return ImGearPDF.pathProvider;
			}
			set
			{
				ImGearPDF.pathProvider = value;
			}
		}

		internal static short PointsPerInch
		{
			get
			{
				return ImGearPDF.pointsPerInch;
			}
		}

		internal static short ScreenResolution
		{
			get
			{
				return ImGearPDF.screenResolution;
			}
		}

		internal static short DefaultBitDepth
		{
			get
			{
				return ImGearPDF.defaultBitDepth;
			}
		}

		internal static short DefaultResolution
		{
			get
			{
				return ImGearPDF.defaultResolution;
			}
		}

		internal static short BitsPerComponent
		{
			get
			{
				return ImGearPDF.bitsPerComponent;
			}
		}

		internal static string ResourceDirectory
		{
			get
			{
				return ImGearPDF.resourceDirectory;
			}
		}

		public int HostEncoding
		{
			get
			{
				return EPC.UU;
			}
		}

		public static ImGearX509Certificate2Collection TrustedCertificates
		{
			get
			{
				return ImGearPDF.trustedCertificates;
			}
			set
			{
				// The field is assigned before YOC.WQ runs, so anything that reads
				// TrustedCertificates during that call sees the new collection.
				ImGearPDF.trustedCertificates = value;
				YOC.WQ();
			}
		}

		internal static void BeginLibraryAccess()
		{
			YOC.OQ();
		}

		internal static void EndLibraryAccess()
		{
			YOC.QQ();
		}

		internal static void ResetLibrary()
		{
			YOC.MQ();
		}

		internal static void ResetPostScriptEngine()
		{
			TPC.MQ();
		}

		/// <summary>
		/// Probes fixed signatures in order: a 4-byte integer read after selecting DBB.Little, then
		/// 5-, 15-, 2- and 9-byte ASCII strings, and finally the 5-byte string anywhere in the
		/// first 512 bytes. The first match decides, so a stream matching the first probe is
		/// PostScript even if a PDF signature follows. The 9-byte match also needs
		/// IsUnsupportedPostScript to be false. Any exception ends probing with None, and finally
		/// passes position back to OB.
		/// </summary>
		internal static ImageGear.Formats.ImGearMetadataFormats DetectFormat(WDB stream)
		{
			long position = stream.GB;
			byte[] header = null;
			ASCIIEncoding encoding = new ASCIIEncoding();
			ImageGear.Formats.ImGearMetadataFormats format = ImageGear.Formats.ImGearMetadataFormats.None;
			try
			{
				stream.BC = DBB.Little;
				if (stream.KB(4L))
				{
					int value = stream.FC();
					if (-959196987 == value)
					{
						format = ImageGear.Formats.ImGearMetadataFormats.POSTSCRIPT;
						return format;
					}
					stream.OB(-4L, SDB.Current);
				}
				if (stream.KB(5L))
				{
					header = stream.LC(5);
					if (encoding.GetString(header) == BVC.B(18961))
					{
						format = ImageGear.Formats.ImGearMetadataFormats.PDF;
						return format;
					}
					stream.OB(-5L, SDB.Current);
				}
				if (stream.KB(15L))
				{
					header = stream.LC(15);
					if (encoding.GetString(header) == BVC.B(18972))
					{
						format = ImageGear.Formats.ImGearMetadataFormats.PDF;
						return format;
					}
					stream.OB(-15L, SDB.Current);
				}
				if (stream.KB(2L))
				{
					header = stream.LC(2);
					if (encoding.GetString(header) == BVC.B(19003))
					{
						format = ImageGear.Formats.ImGearMetadataFormats.POSTSCRIPT;
						return format;
					}
					stream.OB(-2L, SDB.Current);
				}
				if (stream.JB >= 9L)
				{
					header = stream.LC(9);
					if (encoding.GetString(header) == BVC.B(19008) && !IsUnsupportedPostScript(stream))
					{
						format = ImageGear.Formats.ImGearMetadataFormats.POSTSCRIPT;
						return format;
					}
					stream.OB(-9L, SDB.Current);
				}
				if (stream.KB(512L))
				{
					header = stream.LC(512);
					// Compares five bytes at each offset i against the signature's characters;
					// with 512 bytes and a 5-character signature, i runs from 0 to 506.
					for (int i = 0; i < header.Length - BVC.B(18961).Length; i++)
					{
						if (header[i] != BVC.B(18961)[0] || header[i + 1] != BVC.B(18961)[1] || header[i + 2] != BVC.B(18961)[2] || header[i + 3] != BVC.B(18961)[3] || header[i + 4] != BVC.B(18961)[4])
						{
							continue;
						}
						format = ImageGear.Formats.ImGearMetadataFormats.PDF;
						return format;
					}
					stream.OB(-512L, SDB.Current);
				}
			}
			catch (ImGearException)
			{
			}
			catch (Exception)
			{
			}
			finally
			{
				stream.OB(position, SDB.Beginning);
			}
			return format;
		}

		/// <summary>
		/// Reads up to Math.Min(4096, JB) bytes as ASCII, strips every BVC.B(16772), and looks for
		/// BVC.B(19027) followed later by BVC.B(19046). Only when both are found can the result be
		/// true, and then only if BVC.B(19049) appears nowhere in the text. The saved GB value is
		/// written back before returning.
		/// </summary>
		internal static bool IsUnsupportedPostScript(WDB stream)
		{
			long position = stream.GB;
			stream.GB = 0L;
			long length = Math.Min(4096L, stream.JB);
			byte[] buffer = new byte[length];
			stream.MB(buffer, 0, (int)length);
			string text = new ASCIIEncoding().GetString(buffer);
			text = text.Replace(BVC.B(16772), "");
			int index = -1;
			index = text.IndexOf(BVC.B(19027));
			bool result = false;
			if (index >= 0)
			{
				index = text.IndexOf(BVC.B(19046), index);
				if (index >= 0)
				{
					index++;
					if (text.IndexOf(BVC.B(19049)) >= 0)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			stream.GB = position;
			return result;
		}

		/// <summary>
		/// PDF pages accept only Auto, and vector pages and null give false. Raster pages are
		/// judged by DIB bit depth. Every listed depth allows None, LZW, Flate and an allowed
		/// Jpeg2000. 1-bit pages add the three Fax schemes, and depths 1 to 8 allow Jbig. Jpeg
		/// needs 8-bit with EDB.E true, or 24/32-bit. Other depths, such as 16, give false, as does
		/// any exception.
		/// </summary>
		internal static bool IsCompressionSupported(ImGearPage page, ImGearCompressions compression, ImGearSaveOptions options)
		{
			bool result = false;
			try
			{
				if (page is ImGearPDFPage)
				{
					if (ImGearCompressions.Auto == compression)
					{
						result = true;
					}
				}
				else if (!(page is ImGearVectorPage) && null != page)
				{
					switch (page.DIB.BitDepth)
					{
						case 1:
							result = ImGearCompressions.None == compression || ImGearCompressions.LZW == compression || ImGearCompressions.Flate == compression || ImGearCompressions.Fax_1D == compression || ImGearCompressions.Fax_2D == compression || ImGearCompressions.Fax_4 == compression || IsJpeg2000Allowed(compression) || ImGearCompressions.Jbig == compression;
							break;
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
							result = ImGearCompressions.None == compression || ImGearCompressions.LZW == compression || ImGearCompressions.Flate == compression || IsJpeg2000Allowed(compression) || ImGearCompressions.Jbig == compression;
							break;
						case 8:
							if (EDB.E(page.DIB.Palette))
							{
								result = ImGearCompressions.None == compression || ImGearCompressions.LZW == compression || ImGearCompressions.Flate == compression || ImGearCompressions.Jpeg == compression || IsJpeg2000Allowed(compression) || ImGearCompressions.Jbig == compression;
							}
							else
							{
								result = ImGearCompressions.None == compression || ImGearCompressions.Flate == compression || ImGearCompressions.LZW == compression || IsJpeg2000Allowed(compression) || ImGearCompressions.Jbig == compression;
							}
							break;
						case 24:
						case 32:
							result = ImGearCompressions.None == compression || ImGearCompressions.LZW == compression || ImGearCompressions.Flate == compression || IsJpeg2000Allowed(compression) || ImGearCompressions.Jpeg == compression;
							break;
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Jpeg2000 counts only when the Jpg2000 filter is registered, so the same request can pass
		/// or fail depending on the loaded filters.
		/// </summary>
		private static bool IsJpeg2000Allowed(ImGearCompressions compression)
		{
			return ImGearFileFormats.Filters.Contains(ImGearFormats.Jpg2000) && ImGearCompressions.Jpeg2000 == compression;
		}

		/// <summary>
		/// Reports UnableToStart through ThrowError unless Initialize created the shared engine;
		/// the string overload below follows the same rule.
		/// </summary>
		internal static WDB ProcessWithEngine(WDB stream, int first, int second, string text, bool flag)
		{
			if (null == ImGearPDF.psEngine)
			{
				ImGearException.ThrowError(ImGearErrorCodes.UnableToStart, BVC.B(19070));
			}
			return ImGearPDF.psEngine.TGB(stream, first, second, text, flag);
		}

		internal static string ProcessWithEngine(string source, int first, int second, string text, bool flag)
		{
			if (null == ImGearPDF.psEngine)
			{
				ImGearException.ThrowError(ImGearErrorCodes.UnableToStart, BVC.B(19070));
			}
			return ImGearPDF.psEngine.TGB(source, first, second, text, flag);
		}

		/// <summary>
		/// Linear search returning the first context whose HQ equals threadId, or null. Initialize
		/// and Terminate call it while holding the threadContexts lock.
		/// </summary>
		internal static YOC FindThreadContext(int threadId)
		{
			foreach (YOC item in ImGearPDF.threadContexts)
			{
				if (item.HQ == threadId)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// A non-empty path is accepted only if it passes the provider's D check with BVC.B(19133)
		/// appended; otherwise it fails at once with no fallback. An empty path tries the
		/// provider's A, B and C in order, checking A and C with BVC.B(19269) and B with
		/// BVC.B(19133); the first that passes wins. If none passes, UnableToStart is reported.
		/// </summary>
		private static string ResolveResourcePath(string path)
		{
			if (!string.IsNullOrEmpty(path) && ImGearPDF.pathProvider.D(path + BVC.B(19133)))
			{
				return path;
			}
			if (!string.IsNullOrEmpty(path))
			{
				ImGearException.ThrowError(ImGearErrorCodes.UnableToStart, BVC.B(19152));
			}
			path = PathProvider.A();
			if (!string.IsNullOrEmpty(path) && ImGearPDF.pathProvider.D(path + BVC.B(19269)))
			{
				return path;
			}
			path = PathProvider.B();
			if (!string.IsNullOrEmpty(path) && ImGearPDF.pathProvider.D(path + BVC.B(19133)))
			{
				return path;
			}
			path = PathProvider.C();
			if (!string.IsNullOrEmpty(path) && ImGearPDF.pathProvider.D(path + BVC.B(19269)))
			{
				return path;
			}
			ImGearException.ThrowError(ImGearErrorCodes.UnableToStart, BVC.B(19152));
			return "";
		}

		public static IImGearFormat CreatePDFFormat()
		{
			return CreatePDFFormat("");
		}

		/// <summary>
		/// Runs the license check and passes libraryPath to ImGearPDFObject.R.D before building the
		/// format; the parameterless overloads pass an empty string.
		/// </summary>
		public static IImGearFormat CreatePDFFormat(string libraryPath)
		{
			ImGearLicense.K(ImGearLicenseFeature.PDF, BVC.B(2281));
			ImGearPDFObject.R.D(libraryPath);
			return ZQC.KOB();
		}

		public static IImGearFormat CreatePSFormat()
		{
			return CreatePSFormat("");
		}

		public static IImGearFormat CreatePSFormat(string libraryPath)
		{
			ImGearLicense.K(ImGearLicenseFeature.PDF, BVC.B(2281));
			ImGearPDFObject.R.D(libraryPath);
			return URC.KOB();
		}

		public static void Initialize()
		{
			Initialize("");
		}

		/// <summary>
		/// Runs entirely under the threadContexts lock. With the PDF filter registered, the calling
		/// thread gets a new context, flagged true only when it is first in the list, or its
		/// existing context gets SQ(false). PostScript creates the shared engine, or calls SQ on
		/// it, when TPC.YGB accepts the engine file; otherwise it only warns, and only if
		/// AddWarning is set.
		/// </summary>
		public static void Initialize(string resourcePath)
		{
			ArrayList contexts = ImGearPDF.threadContexts;
			Monitor.Enter(contexts);
			try
			{
				if (string.IsNullOrEmpty(ImGearPDF.resourceDirectory))
				{
					ImGearPDF.resourceDirectory = ResolveResourcePath(resourcePath);
				}
				// Ensures a trailing BVC.B(462) so that the folder and engine file names can be
				// appended directly.
				if (!ImGearPDF.resourceDirectory.EndsWith(BVC.B(462)))
				{
					ImGearPDF.resourceDirectory += BVC.B(462);
				}
				int managedThreadId = Thread.CurrentThread.ManagedThreadId;
				if (ImGearFileFormats.Filters.Contains(ImGearFormats.Pdf))
				{
					YOC context = FindThreadContext(managedThreadId);
					if (null == context)
					{
						ImGearPDF.threadContexts.Add(new YOC(managedThreadId, ImGearPDF.resourceDirectory, ImGearPDF.resourceDirectory + pdfResourceFolder, ImGearPDF.threadContexts.Count == 0));
					}
					else
					{
						context.SQ(false);
					}
				}
				if (ImGearFileFormats.Filters.Contains(ImGearFormats.PostScript))
				{
					if (null == FindThreadContext(managedThreadId))
					{
						// Fails when the PostScript filter is registered but this thread has no
						// context, for example when the PDF filter is not registered and no
						// earlier call created one.
						ImGearException.ThrowError(ImGearErrorCodes.UnableToStart, BVC.B(19286));
					}
					if (TPC.YGB(ImGearPDF.resourceDirectory + ImGearPDF.psEngineFile))
					{
						try
						{
							ImGearPDF.psEngineMutex.WaitOne();
							if (null == ImGearPDF.psEngine)
							{
								ImGearPDF.psEngine = new TPC(ImGearPDF.resourceDirectory + ImGearPDF.psEngineFile);
							}
							else
							{
								ImGearPDF.psEngine.SQ();
							}
						}
						finally
						{
							ImGearPDF.psEngineMutex.ReleaseMutex();
						}
					}
					else if (null != ImGearWarning.AddWarning)
					{
						ImGearWarning.D(ImGearErrorCodes.UnableToStart, BVC.B(19070));
					}
				}
			}
			finally
			{
				Monitor.Exit(contexts);
			}
		}

		/// <summary>
		/// Uses the same lock as Initialize. The engine is released first, under its mutex,
		/// whatever the calling thread; then the calling thread's context gets UQ and is disposed
		/// and removed from the list once its FQ reads 0.
		/// </summary>
		public static void Terminate()
		{
			ArrayList contexts = ImGearPDF.threadContexts;
			Monitor.Enter(contexts);
			try
			{
				int managedThreadId = Thread.CurrentThread.ManagedThreadId;
				try
				{
					ImGearPDF.psEngineMutex.WaitOne();
					if (null != ImGearPDF.psEngine)
					{
						ImGearPDF.psEngine.UQ();
						if (0 == ImGearPDF.psEngine.FQ)
						{
							ImGearPDF.psEngine.Dispose();
							ImGearPDF.psEngine = null;
						}
					}
				}
				finally
				{
					ImGearPDF.psEngineMutex.ReleaseMutex();
				}
				YOC context = FindThreadContext(managedThreadId);
				if (null != context)
				{
					context.UQ();
					if (0 == context.FQ)
					{
						context.Dispose();
						ImGearPDF.threadContexts.Remove(context);
					}
				}
			}
			finally
			{
				Monitor.Exit(contexts);
			}
		}

		public static ImGearPDEGraphicState GetDefaultGraphicState()
		{
			return TOC.CG();
		}

		/// <summary>
		/// 16.16 fixed point: 3 becomes 196608 (3 × 65536).
		/// </summary>
		public static int ShortToFixed(short value)
		{
			return value << 16;
		}

		/// <summary>
		/// Adding 32768, half of 65536, rounds halves upward: 98304 (1.5) gives 2, and -98304
		/// (-1.5) gives -1.
		/// </summary>
		public static short FixedRoundToShort(int value)
		{
			return (short)((value + 32768) >> 16);
		}

		/// <summary>
		/// The arithmetic shift rounds toward negative infinity: 98304 (1.5) gives 1, and -98304
		/// (-1.5) gives -2.
		/// </summary>
		public static short FixedTruncToShort(int value)
		{
			return (short)(value >> 16);
		}

		/// <summary>
		/// Inputs outside ±32767 saturate to int.MinValue or int.MaxValue instead of overflowing in
		/// the shift; 32767 maps to 2147418112.
		/// </summary>
		public static int IntToFixed(int value)
		{
			if (value < -32767)
			{
				return int.MinValue;
			}
			if (value > 32767)
			{
				return int.MaxValue;
			}
			return value << 16;
		}

		public static int FixedRoundToInt(int value)
		{
			return (value + 32768) >> 16;
		}

		public static int FixedTruncToInt(int value)
		{
			return value >> 16;
		}

		public static double FixedToDouble(int value)
		{
			return (double)value / 65536.0;
		}

		/// <summary>
		/// Uses the same saturation as IntToFixed. Adding 0.5 before the cast, which truncates
		/// toward zero, gives 81920 for 1.25 and -81919 for -1.25 (-81920 + 0.5).
		/// </summary>
		public static int DoubleToFixed(double value)
		{
			int result;
			if (value < -32767.0)
			{
				result = int.MinValue;
			}
			else if (value > 32767.0)
			{
				result = int.MaxValue;
			}
			else
			{
				result = (int)(value * 65536.0 + 0.5);
			}
			return result;
		}

		internal static ushort BoolToUShort(bool value)
		{
			if (value)
			{
				return 1;
			}
			return 0;
		}
	}
}
