using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using System.Deployment.Application;
using System.Web;
using NorraTo.Options;

namespace NorraTo {

	public static class LANREROApplication {
		/// <summary>
		/// A null field here means "not yet computed"; the matching getter fills it on first read,
		/// and a getter whose source is unavailable leaves it null and tries again on the next
		/// read.
		/// </summary>
		private static string FProductTitle = null;
		private static string FCopyright = null;
		private static System.Drawing.Icon FIcon = null;
		private static string FVersion = null;
		private static StringList FCommandLineArguments = null;
		/// <summary>
		/// Set during static initialization of this class, which happens at or before its first
		/// use, so it is not necessarily the moment the process was launched.
		/// </summary>
		private static DateTime FStartTime = DateTime.Now;
		private static Assembly FProductMainAssembly = null;
        private static Assembly FMainAssembly = null;
		private static FileVersionInfo FFileVersionInfo = null;
		private static string FApplicationFilename = null;
        /// <summary>
        /// Nullable so that "not yet checked" stays distinct from a checked result of false.
        /// </summary>
        private static bool? FIsWebApplication = null;
        private static ApplicationConfigFile FConfigFile = null;
        private static bool? FDesignMode = null;

        [DllImport("shell32.dll", EntryPoint = "ExtractAssociatedIcon")]
        static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

        /// <summary>
        /// On first read, extracts the icon the shell associates with the running executable.
        /// Assigning null through the setter makes the next read extract it again.
        /// </summary>
        public static System.Drawing.Icon Icon {
            get {
                if (FIcon == null) {
                    FIcon = GetAssociatedIcon(Application.ExecutablePath);
                }
                return FIcon;
            }
            set {
                FIcon = value;
            }
        }

        /// <summary>
        /// If the assembly has no AssemblyTitle attribute, the cast yields null and reading Title
        /// throws; the empty catch turns that into DefaultResult. A null Assembly also gives
        /// DefaultResult.
        /// </summary>
        public static string GetAssemblyProductTitle(Assembly Assembly, string DefaultResult) {
            if (Assembly != null) {
                try {
                    AssemblyTitleAttribute ass = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly, typeof(AssemblyTitleAttribute));
                    return ass.Title;
                }
                catch { }
            }
            return DefaultResult;
        }

		public static Assembly ProductMainAssembly {
			get {
				// This is the assembly that represents the "product"
				if (FProductMainAssembly == null) {
					// GetEntryAssembly can return null when the process is started by an unmanaged
					// host such as ASP.NET, and in that case the field stays null.
					FProductMainAssembly = Assembly.GetEntryAssembly();
				}
				return FProductMainAssembly;
			}
			set {
				FProductMainAssembly = value;
			}
		}

		public static string ProductTitle {
			get {
				if (FProductTitle == null) {
                    // Fallback chain: title of the product assembly, then title of the assembly
                    // that called this getter, then the literal "Unknown".
                    FProductTitle = GetAssemblyProductTitle(LANREROApplication.ProductMainAssembly, null);
					if (FProductTitle == null) {
						FProductTitle = GetAssemblyProductTitle(Assembly.GetCallingAssembly(), "Unknown");
					}
				}
				return FProductTitle;
			}
			set {
				FProductTitle = value;
			}
		}

        public static string Copyright {
            get {
                if (FCopyright == null) {
                    // Read once from ProductMainAssembly's AssemblyCopyright attribute and cached.
                    AssemblyCopyrightAttribute copy = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(LANREROApplication.ProductMainAssembly, typeof(AssemblyCopyrightAttribute));
                    FCopyright = copy.Copyright;
                }
                return FCopyright;
            }
        }

		public static Assembly MainAssembly {
			get {
                // Falls back to the assembly containing this class when there is no entry
                // assembly.
                if (FMainAssembly == null) {
					FMainAssembly = Assembly.GetEntryAssembly();
					if (FMainAssembly == null) {
						FMainAssembly = Assembly.GetExecutingAssembly();
					}
				}
                return FMainAssembly;
			}
			set {
				FMainAssembly = value;
				// Clears the cached version info so that the next FileVersionInfo read looks at
				// the newly assigned assembly's file.
				FFileVersionInfo = null;
			}
		}

		public static FileVersionInfo FileVersionInfo {
			get {
				// Reads the Win32 version resource of MainAssembly's file on disk. Any failure is
				// rethrown as a plain Exception that names the file path.
				if (FFileVersionInfo == null) {
                    if (MainAssembly != null) {
						try {
                            FFileVersionInfo = FileVersionInfo.GetVersionInfo(MainAssembly.Location);
						}
						catch {
                            throw new Exception("Unable to get file version from " + MainAssembly.Location);
						}
					}
					else {
						throw new Exception("Unable to get EntryAssembly or ExecutingAssembly");
					}
				}
				return FFileVersionInfo;
			}
		}

		public static string Version {
			get {
				if (FVersion == null) {
					FVersion = FileVersionInfo.FileMajorPart + "." + FileVersionInfo.FileMinorPart + "." + FileVersionInfo.FileBuildPart + "." + FileVersionInfo.FilePrivatePart;
				}
				return FVersion;
			}
		}

        /// <summary>
        /// ClickOnce installs keep settings under a fixed key below HKEY_CURRENT_USER, with
        /// RegistryGroupName as the last path segment. Other installs read appSettings, and
        /// RegistryGroupName is ignored there.
        /// </summary>
        public static string GetConfigSetting(string RegistryGroupName, string Name, string DefaultValue) {
            string S;
            if (IsClickOnceApplication) {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Northwind Labs\" + RegistryGroupName);
                object ObjValue = Key.GetValue(Name);
                // A missing registry value is seeded with DefaultValue, so the default is
                // persisted on the first read.
                if (ObjValue == null) {
                    Key.SetValue(Name, DefaultValue);
                    S = DefaultValue;
                }
                else {
                    S = ObjValue.ToString();
                }
            }
            else {
                S = ConfigurationManager.AppSettings[Name];
            }
            // Covers a key that is absent from appSettings.
            if (S == null) {
                S = DefaultValue;
            }
            return S;
        }

        public static void SetConfigSetting(string RegistryGroupName, string Name, string Value) {
            if (IsClickOnceApplication) {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Northwind Labs\" + RegistryGroupName);
                Key.SetValue(Name, Value);
            }
            else {
                // Persists to the exe's .config and then refreshes the cached appSettings section,
                // so later GetConfigSetting calls see the new value.
                Configuration Config = ConfigurationManager.OpenExeConfiguration(LANREROApplication.ApplicationFilename);
                // Adds the key if the config has no entry for it yet, otherwise overwrites the
                // existing entry's value.
                if (Config.AppSettings.Settings[Name] == null) {
                    Config.AppSettings.Settings.Add(Name, Value);
                }
                else {
                    Config.AppSettings.Settings[Name].Value = Value;
                }
                Config.Save();
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

		public static StringList CommandLineArguments {
			get {
				if (FCommandLineArguments == null) {
					// ClickOnce launches pass their arguments as activation data rather than as a
					// normal command line.
					if (IsClickOnceApplication) {
						if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null) {
							FCommandLineArguments = StringList.FromStrings(AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData);
						}
						else {
                            FCommandLineArguments = new StringList();
                        }
						if (FCommandLineArguments.Count == 1) {
							// This is convoluted, but ClickOnce puts spaces in the URL with %20
							// In order for it to look correct, we need to change the URL into a filename.
							// file://C:/Documents%20and%20Settings/Administrator/Application/RPMSalesPac/FilnalSalesPac.csv = C://Documents and Settings/Administrator/Application/RPMSalesPac/FilnalSalesPac.csv
							try {
								Uri URL = new Uri(FCommandLineArguments[0]);
								// Only file URIs are rewritten; a non-file URL or a string that
								// fails to parse as a Uri is kept unchanged.
								if (URL.IsFile) {
									FCommandLineArguments = StringList.FromString(URL.LocalPath);
								}
							}
							catch { }
						}
					}
					else {
						FCommandLineArguments = new StringList();
						foreach (string Item in Environment.GetCommandLineArgs()) {
							FCommandLineArguments.Add(Item);
						}
						// Environment.GetCommandLineArgs puts the program path at index 0;
						// removing it leaves only the user's arguments in both branches.
						FCommandLineArguments.RemoveAt(0);
					}
				}
				return FCommandLineArguments;
			}
		}

        public static string ApplicationFilename {
            get {
                if (FApplicationFilename == null && LANREROApplication.ProductMainAssembly != null) {
                    FApplicationFilename = LANREROApplication.ProductMainAssembly.Location;
                }
                return FApplicationFilename;
            }
        }

        public static string ApplicationName {
            get {
                FileInfo FI = new FileInfo(ApplicationFilename);
                // Strips the extension from the file name: "C:\App\Tool.exe" gives Name "Tool.exe"
                // and Extension ".exe", so the result is "Tool".
                return FI.Name.Substring(0, FI.Name.Length - FI.Extension.Length);
            }
        }

        public static bool IsWebApplication {
            get {
                if (!FIsWebApplication.HasValue) {
                    // HttpRuntime.AppDomainId is non-null only when the code runs inside an
                    // ASP.NET-hosted AppDomain.
                    FIsWebApplication = (HttpRuntime.AppDomainId != null);
                }
                return FIsWebApplication.Value;
            }
        }

        public static string ApplicationPath {
            get {
                if (IsWebApplication) {
                    // Maps the site root "~" through the current request, so this branch needs
                    // HttpContext.Current, meaning it must run during a request.
                    return HttpContext.Current.Server.MapPath("~");
                }
                else {
                    FileInfo FI = new FileInfo(ApplicationFilename);
                    return FI.DirectoryName;
                }
            }
        }

        public static string ApplicationConfigFilename {
            get {
                if (ApplicationFilename != null) {
                    // Follows the .NET naming convention: "C:\App\Tool.exe" gives
                    // "C:\App\Tool.exe.config".
                    return ApplicationFilename + ".config";
                }
                else {
                    return null;
                }
            }
        }

        public static ApplicationConfigFile ConfigFile {
            get {
                // Stays null and is retried while no application filename is known.
                if (FConfigFile == null) {
                    if (ApplicationConfigFilename != null) {
                        FConfigFile = new ApplicationConfigFile(ApplicationConfigFilename);
                    }
                }
                return FConfigFile;
            }
        }

        public static bool DesignMode {
            get {
                if (!FDesignMode.HasValue) {
                    // True when the process name contains "devenv", meaning the code is running
                    // inside the Visual Studio host. The match is case-sensitive and the result is
                    // cached for the life of the process.
                    FDesignMode = (System.Diagnostics.Process.GetCurrentProcess().ProcessName.IndexOf("devenv") != -1);
                }
                return FDesignMode.Value;
            }
        }

        // ^+SHIFT+Z
        // ^+SHIFT+D
        // ^+SHIFT+S

        public static bool SlowMotion {
            // Checked on every read rather than cached: true only while SupportMode is on and
            // Ctrl, Shift and Z are all held down.
            get {
                if (SupportMode.Value) {
                    return Keyboard.KeysDown(Keys.ShiftKey, Keys.ControlKey, Keys.Z);
                }
                else {
                    return false;
                }
            }
        }

        public static bool ShowDebugStatusOnScreen {
            get {
                // Same pattern as SlowMotion, but with Ctrl+Shift+D held down.
                if (SupportMode.Value) {
                    return Keyboard.KeysDown(Keys.ShiftKey, Keys.ControlKey, Keys.D);
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Named boolean options, each defaulting to false. Some also take a Ctrl+Shift key chord,
        /// and GetProductScreenTags lists only options whose EnablerKeys are non-empty.
        /// </summary>
        public static NorraTo.Options.Boolean ShowDebugOptions = new NorraTo.Options.Boolean("ShowDebugOptions", false);
        public static NorraTo.Options.Boolean WriteToDebugLog = new NorraTo.Options.Boolean("WriteToDebugLog", false);
        public static NorraTo.Options.Boolean ShowDebugIDs = new NorraTo.Options.Boolean("ShowDebugIDs", false);
        public static NorraTo.Options.Boolean ShowOldOptions = new NorraTo.Options.Boolean("ShowOldOptions", false);
        /// <summary>
        /// SupportMode gates SlowMotion and ShowDebugStatusOnScreen; while it is off, both return
        /// false whatever keys are held.
        /// </summary>
        public static NorraTo.Options.Boolean SupportMode = new NorraTo.Options.Boolean("SupportMode", false, new Keys[] {Keys.ControlKey, Keys.ShiftKey, Keys.S});
        public static NorraTo.Options.Boolean FormLogin = new NorraTo.Options.Boolean("FormLogin", false, new Keys[] { Keys.ControlKey, Keys.ShiftKey, Keys.F });
        public static NorraTo.Options.Boolean ShowDebugPages = new NorraTo.Options.Boolean("ShowDebugPages", false, new Keys[] { Keys.ControlKey, Keys.ShiftKey, Keys.D });
        public static NorraTo.Options.Boolean ShowControlContentsCodes = new NorraTo.Options.Boolean("ShowControlContentsCodes", false);

        #region Web App Stuff

        public static void WriteDebugTextToFile(string Text, string FilenameOnly) {
            // Does nothing unless WriteDebugTextToFilesEnabled is on. CreateDirectory first
            // ensures the target folder exists and leaves an existing folder alone.
            if (WriteDebugTextToFilesEnabled.Value) {
                string Folder = WriteDebugTextToFilesFolder.Value;
                Directory.CreateDirectory(Folder);
                FileHelper.WriteTextToFile(Text, Path.Combine(Folder, FilenameOnly), true, false);
            }
        }

        #endregion

        #region Server Stuff

        public static NorraTo.Options.String OtherClassLibraryPaths = new NorraTo.Options.String("OtherClassLibraryPaths", "");

        public static StringList OtherClassLibraryPathsList() {
            // Splits the comma-separated OtherClassLibraryPaths option into a list.
            return StringList.FromString(OtherClassLibraryPaths.Value, ",", true);
        }

		#endregion

        #region Performance

        public static NorraTo.Options.Boolean MemoryProfilerEnabled = new NorraTo.Options.Boolean("MemoryProfilerEnabled", false, new Keys[] { Keys.ControlKey, Keys.ShiftKey, Keys.M });
        public static NorraTo.Options.Boolean LogPerformance = new NorraTo.Options.Boolean("LogPerformance", false);
        public static NorraTo.Options.String PerformanceLogFilename = new NorraTo.Options.String("PerformanceLogFilename", @"C:\Test\RPMPerformanceLog.csv");
        public static NorraTo.Options.Boolean WriteDebugTextToFilesEnabled = new NorraTo.Options.Boolean("WriteDebugTextToFilesEnabled", false);
        public static NorraTo.Options.String WriteDebugTextToFilesFolder = new NorraTo.Options.String("WriteDebugTextToFilesFolder", @"C:\DebugFiles");
        public static NorraTo.Options.Boolean CopyDestinationToClipboardBeforeProcessRun = new NorraTo.Options.Boolean("CopyDestinationToClipboardBeforeProcessRun", false);
        
        #endregion

        private static System.Drawing.Icon GetAssociatedIcon(string Filename) {
            ushort IconIndex;
            // The shell API takes a writable path buffer, which is why the file name is passed as
            // a StringBuilder; the returned handle is wrapped by Icon.FromHandle.
            StringBuilder IconPath = new StringBuilder(Filename);
            IntPtr Handle = ExtractAssociatedIcon(System.Diagnostics.Process.GetCurrentProcess().Handle, IconPath, out IconIndex);
            return System.Drawing.Icon.FromHandle(Handle);
        }

        public static void GetProductScreenTags(StringList Tags) {
            foreach (var KVP in NorraTo.Options.Option.List) {
                NorraTo.Options.Option opt = KVP.Value as NorraTo.Options.Option;
                // Appends to the caller's list without clearing it, adding the names of options
                // that have enabler keys and that report IncludeInProductScreenTags as true.
                if (opt.EnablerKeys != null && opt.EnablerKeys.Length > 0 && opt.IncludeInProductScreenTags()) {
                    Tags.Add(opt.Name);
                }
            }
        }

        public static DateTime StartTime {
            get {
                return FStartTime;
            }
        }

        public static void SetConfigFileAppSettings(string ConfigFilename, LANRERODictionary<string, string> AppSettings) {
            XmlDocument Doc = new XmlDocument();
            // With XmlResolver set to null, loading the file does not fetch external resources
            // such as DTDs.
            Doc.XmlResolver = null;
            Doc.Load(ConfigFilename);
            foreach (var KVP in AppSettings) {
                XmlNode Node = null;
                // Key matching is exact and case-sensitive, and the first matching add element is
                // the one whose value attribute is overwritten.
                foreach (XmlNode Candidate in Doc.SelectNodes("configuration/appSettings/add")) {
                    if (Candidate.Attributes["key"] != null && Candidate.Attributes["key"].Value == KVP.Key) {
                        Node = Candidate;
                        break;
                    }
                }
                Node.Attributes["value"].Value = KVP.Value;
            }
            // Writes the whole document back to the same file once all pairs have been applied.
            Doc.Save(ConfigFilename);
        }

        public static void SetConfigFileAppSettings(LANRERODictionary<string, string> AppSettings) {
            SetConfigFileAppSettings(ApplicationConfigFilename, AppSettings);
        }

        public static LANRERODictionary<string, string> GetConfigFileAppSettings(string ConfigFilename) {
            LANRERODictionary<string, string> Result = new LANRERODictionary<string, string>();
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(ConfigFilename);
            XmlNodeList NodeList = Doc.SelectNodes("configuration/appSettings/add");
            // Each add element under configuration/appSettings contributes its key and value
            // attributes to the result.
            foreach (XmlNode Node in NodeList) {
                string Key = Node.Attributes["key"].Value;
                string Value = Node.Attributes["value"].Value;
                Result[Key] = Value;
            }
            return Result;
        }

        public static LANRERODictionary<string, string> GetConfigFileAppSettings() {
            return GetConfigFileAppSettings(ApplicationConfigFilename);
        }

        public static void GarbageCollect() {
            Status.BeginDebug("Collecting garbage...");
            try {
                // The second Collect reclaims objects whose finalizers ran during
                // WaitForPendingFinalizers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch { }
            Status.End();
        }

		#region ClickOnce

		private static LANRERODictionary<string, string> FClickOnceParameters = null;
		private static bool? FIsClickOnceApplication = null;

		public static LANRERODictionary<string, string> ClickOnceParameters {
			get {
				if (FClickOnceParameters == null) {
					FClickOnceParameters = new LANRERODictionary<string, string>();
					try {
						if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null && AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null) {
							// Only the first activation item is used; it holds the launch URL
							// whose query string carries the parameters.
							string S = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData[0];
							string q = StringHelper.After(S, "?", S);
							// ParseQueryString URL-decodes the pairs; for example, "a=1&b=x%20y"
							// gives a="1" and b="x y".
							System.Collections.Specialized.NameValueCollection nvc = System.Web.HttpUtility.ParseQueryString(q);
							foreach (string k in nvc) {
								FClickOnceParameters[k] = nvc[k];
							}
						}
					}
					catch { }
				}
				return FClickOnceParameters;
			}
		}

		public static bool IsClickOnceApplication {
			get {
				if (!FIsClickOnceApplication.HasValue) {
					try {
						// Any exception while querying deployment state is treated as "not
						// ClickOnce"; the answer is cached after the first check.
						FIsClickOnceApplication = ApplicationDeployment.IsNetworkDeployed;
					}
					catch {
						FIsClickOnceApplication = false;
					}
				}
				return FIsClickOnceApplication.Value;
			}
		}
		#endregion
	}

}
