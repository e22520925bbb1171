/*
 * Starts the client host: it loads settings, sets up file logging, reads the client process id
 * from the command line, starts a remoting server for that id and runs a hidden form. Main_Form
 * polls the client and ends the message loop once the client is gone, after which the server is
 * stopped. Exit codes are 0 on normal exit, -1 on an exception, and 2, 3 or 4 for argument errors.
 */
using PriraTor.Connectors.IxlevanAuthority.Library.Remoting;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PriraTor.Connectors.IxlevanAuthority.ClientHost
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			// Hooked before Run is called, since Run's body refers to types from other assemblies
			// that this handler may have to locate.
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
			return Run(args);
		}

		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			var info = new AssemblyName(args.Name);
			var asm_name = info.Name + ".dll";
			var path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
			var full_path = Path.Combine(path, asm_name);
			if (File.Exists(full_path))
			{
				return Assembly.LoadFile(full_path);
			}
			// Falls back to the folder two levels above the executable's. Returning null lets the
			// runtime report the load failure.
			full_path = Path.Combine(Path.GetFullPath(Path.Combine(path, "..", "..")), asm_name);
			if (File.Exists(full_path))
			{
				return Assembly.LoadFile(full_path);
			}
			return null;
		}

		private static int Run(string[] args)
		{
			try
			{
				// Settings load before any logger exists, so their messages wait in Log's cache
				// until AttachLoggers replays them.
				var settings = LoadSettingsFile();
				var loggers = new List<ILogger>();
				if (settings.LogToFile && settings.LogFilePath != null)
				{
					string log_file_path = Environment.ExpandEnvironmentVariables(settings.LogFilePath);
					loggers.Add(new FileLogger(log_file_path));
				}
				// Called even with an empty list, to stop caching; with no loggers, later messages
				// are discarded.
				Log.AttachLoggers(loggers);
				Log.LogMessage(LogLevel.Trace, "Attached FileLogger");
				if (!ParseCommandLineArgs(args, out int clientProcessId, out int exitCode))
				{
					return exitCode;
				}
				using (var context = new ApplicationContext())
				{
					Application.ThreadException += Application_ThreadException;
					AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					context.MainForm = new Main_Form(settings);
					context.MainForm.Text = Process.GetCurrentProcess().ProcessName;
					context.MainForm.AutoSize = true;
					if (settings.ShowMainForm)
					{
						context.MainForm.StartPosition = FormStartPosition.WindowsDefaultBounds;
					}
					else
					{
						context.MainForm.StartPosition = FormStartPosition.Manual;
						// Placed off-screen so the form stays out of view when ShowMainForm is
						// false.
						context.MainForm.Location = new System.Drawing.Point(-2000, -2000);
					}
					context.MainForm.ShowInTaskbar = false;
					((Main_Form)context.MainForm).ClientProcessId = clientProcessId;
					var remoting = new RemotingServer()
					{
						LogMessage = Log.LogMessage
					};
					// Remoting starts only after the form knows the client id. It is stopped once
					// Application.Run returns after Application.Exit.
					remoting.Start(clientProcessId);
					Log.LogMessage(LogLevel.Trace, "Starting application loop");
					Application.Run(context);
					Log.LogMessage(LogLevel.Trace, "Exiting application loop");
					remoting.Stop();
				}
				return 0;
			}
			catch (Exception ex)
			{
				Log.LogMessage(LogLevel.Error, $"{ex.Source}.{ex.TargetSite} Ex: {ex.Message}");
				return -1;
			}
			finally
			{
				Log.LogMessage(LogLevel.Trace, "Application exited");
			}
		}

		private static AppSettings LoadSettingsFile()
		{
			string path;
			try
			{
				// The settings file sits beside the entry executable and is named after it plus
				// .settings, e.g. Host.exe.settings.
				path = new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath + ".settings";
				if (File.Exists(path))
				{
					Log.LogMessage(LogLevel.Trace, $"Loading settings file '{path}'");
					return AppSettings.LoadFromFile(path);
				}
			}
			catch (Exception ex)
			{
				Log.LogMessage(LogLevel.Error, ex.Message);
			}
			return AppSettings.Default;
		}

		private static bool ParseCommandLineArgs(string[] args, out int client_process_id, out int exit_code)
		{
			Log.LogMessage(LogLevel.Trace, "Parsing command line arguments");
			client_process_id = 0;
			exit_code = 0;
			if (args != null)
			{
				foreach (var arg in args)
				{
					// Example: --ClientProcessId=1234 splits into two parts. The name match
					// ignores case, and any text after a second '=' is ignored.
					var kvp = arg.Split('=');
					if (kvp.First().ToLowerInvariant() == "--clientprocessid")
					{
						if (kvp.Count() == 1)
						{
							Log.LogMessage(LogLevel.Error, "Argument --ClientProcessId requires a value");
							exit_code = 2;
							return false;
						}
						if (!int.TryParse(kvp[1], out client_process_id))
						{
							Log.LogMessage(LogLevel.Error, $"Argument --ClientProcessId value is not valid: {kvp[1]}");
							exit_code = 3;
							return false;
						}
					}
					else
					{
						Log.LogMessage(LogLevel.Warning, $"Unknown command line argument: {kvp.First()}");
					}
				}
			}
			// Also rejects a missing argument, since the id stays 0, and negative ids. When the
			// argument repeats, the last valid value wins.
			if (client_process_id <= 0)
			{
				Log.LogMessage(LogLevel.Error, "Argument --ClientProcessId is required or invalid");
				exit_code = 4;
				return false;
			}
			return true;
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Log.LogMessage(LogLevel.Fatal, e.ExceptionObject.ToString());
		}


		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Log.LogMessage(LogLevel.Fatal, e.Exception.Message);
		}
	}
}
