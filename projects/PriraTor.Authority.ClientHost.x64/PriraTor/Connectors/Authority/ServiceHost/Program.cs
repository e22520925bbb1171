/*
 * Starts a hidden Windows Forms host process tied to a client process ID given on the command
 * line. It loads optional settings stored next to the executable, attaches a file logger if
 * enabled, and flushes earlier log messages. It then validates the arguments before building the
 * form and starting a RemotingServer for that client. The message loop runs until the application
 * context ends, then the server is stopped; exceptions return -1 and exit codes 2 to 4 report
 * argument problems.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.Plugins.Authority.ClientHost;
using PriraTor.Plugins.Authority.ClientHost.Properties;
using PriraTor.Plugins.Authority.Library.Remoting;

namespace PriraTor.Connectors.Authority.ServiceHost
{
  class Program
  {
    [STAThread]
    static int Main(string[] args)
    {
      try
      {
        // Settings are read before any logger is attached, so their log messages are cached in Log
        // and replayed by AttachLoggers.
        var settings = LoadSettingsFile();

        var loggers = new List<ILogging>();
        if (settings.LogToFile)
        {
          // Expands %VAR% tokens such as %TEMP% in the configured path.
          string log_file_path = Environment.ExpandEnvironmentVariables(settings.LogFilePath);
          loggers.Add(new FileLogger(log_file_path));
        }

        Log.AttachLoggers(loggers);
        Log.LogMessage("Attached FileLogger", PluginDebugLevel.FinalSubprocess);

        int client_process_id;
        int exit_code;
        // Argument errors return their exit code (2, 3 or 4) before any window or server exists.
        if (!ParseCommandLineArgs(args, out client_process_id, out exit_code))
          return exit_code;

        using (var appContext = new ApplicationContext())
        {
          Application.ThreadException += Application_ThreadException;
          AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault(false);
          appContext.MainForm = new Main_Form(settings);
          appContext.MainForm.Text = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
          appContext.MainForm.AutoSize = true;
          if (settings.ShowMainForm)
            appContext.MainForm.StartPosition = FormStartPosition.WindowsDefaultBounds;
          else
          {
            appContext.MainForm.StartPosition = FormStartPosition.Manual; // Needed to set Location
            // Places the form far off screen so it still exists but is not visible when
            // ShowMainForm is false.
            appContext.MainForm.Location = new System.Drawing.Point(-2000, -2000);
          }

          appContext.MainForm.ShowInTaskbar = false;
          ((Main_Form)appContext.MainForm).ClientProcessId = client_process_id;

          var nc = new RemotingServer();
          nc.LogMessage = Log.LogMessage;
          // The server is started only after the form is configured, and it is stopped once
          // Application.Run returns.
          nc.Start(client_process_id);

          Log.LogMessage("Starting application loop", PluginDebugLevel.FinalSubprocess);
          Application.Run(appContext);
          Log.LogMessage("Exiting application loop", PluginDebugLevel.FinalSubprocess);

          nc.Stop();                   
        }
        return 0;
      }
      catch(Exception ex)
      {
        Log.LogMessage($"{ex.Source}.{ex.TargetSite} Ex: {ex.Message}", PluginDebugLevel.Critical);
        return -1;
      }
      finally
      {
        // Runs on every exit path, including early argument failures.
        Log.LogMessage("Application exited", PluginDebugLevel.FinalSubprocess);
      }
    }

    private static AppSettings LoadSettingsFile()
    {
      try
      {
        // The settings path is the entry executable's full path with .settings appended, so
        // Host.exe looks for Host.exe.settings.
        string host_path = new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath;
        string settings_path = host_path + ".settings";
        if (File.Exists(settings_path))
        {
          Log.LogMessage($"Loading settings file '{settings_path}'", PluginDebugLevel.FinalSubprocess);
          return AppSettings.LoadFromFile(settings_path);
        }
      }
      catch(Exception ex)
      {
        Log.LogMessage(ex.Message, PluginDebugLevel.Critical);
      }

      // A missing file or any read or parse error falls back to default settings.
      return AppSettings.Default;
    }

    private static bool ParseCommandLineArgs(string[] args, out int client_process_id, out int exit_code)
    {
      Log.LogMessage("Parsing command line arguments", PluginDebugLevel.FinalSubprocess);

      client_process_id = 0;
      exit_code = 0;
      if (args != null)
      {
        foreach (string cmd_line_arg in args)
        {
          // "--ClientProcessId=42" gives ["--ClientProcessId", "42"]; any parts after a second '='
          // are ignored.
          string[] items = cmd_line_arg.Split('=');

          // Ignore the case of the parameter names. Generally help for PowerShell
          switch (items.First().ToLowerInvariant())
          {
            case "--clientprocessid":
              if (items.Count() == 1)
              {
                Log.LogMessage("Argument --ClientProcessId requires a value", PluginDebugLevel.Critical);
                exit_code = 2;
                return false;
              }
              // A repeated argument overwrites the earlier value.
              if (!int.TryParse(items[1], out client_process_id))
              {
                Log.LogMessage($"Argument --ClientProcessId value is not valid: {items[1]}", PluginDebugLevel.Critical);
                exit_code = 3;
                return false;
              }
              break;

            default:
              Log.LogMessage($"Unknown command line argument: {items.First()}", PluginDebugLevel.Warning);
              break;
          }
        }
      }

      // Catches both an absent argument and zero or negative IDs such as --ClientProcessId=-5.
      if (client_process_id <= 0)
      {
        Log.LogMessage("Argument --ClientProcessId is required or invalid", PluginDebugLevel.Critical);
        exit_code = 4;
        return false;
      }

      return true;
    }

    static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      Log.LogMessage(e.ExceptionObject.ToString(), PluginDebugLevel.Error);
    }

    static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
      // Only the message is logged here, unlike the domain handler, which logs the full exception
      // text.
      Log.LogMessage(e.Exception.Message, PluginDebugLevel.Error);
    }
  }
}
