using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PriraTor.Plugins.Authority.ClientHost
{
  /// <summary>
  /// The host's hidden window: a tray icon with Exit when the settings ask for it, and a watch that ends the
  /// application loop once the client process is gone.
  /// </summary>
  class Main_Form : Form
  {
    readonly NotifyIcon _notifyIcon;

    public Main_Form(AppSettings settings)
    {
      _notifyIcon = new NotifyIcon
      {
        Icon = SystemIcons.Application,
        Text = "PriraTor Authority Client Host x64",
        ContextMenu = new ContextMenu(new[] { new MenuItem("Exit", (s, e) => Application.Exit()) }),
        Visible = settings.ShowInSystemTray
      };
    }

    public int ClientProcessId { get; set; }

    /// <summary>
    /// The watch starts here, once Program has set ClientProcessId; it checks every 2 seconds.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      Visible = false;
      base.OnLoad(e);
      new Thread(() =>
      {
        while (ClientProcessIsRunning())
          Thread.Sleep(2000);
        Application.Exit();
      }) { IsBackground = true }.Start();
    }

    bool ClientProcessIsRunning()
    {
      try
      {
        return !Process.GetProcessById(ClientProcessId).HasExited;
      }
      catch
      {
        return false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        _notifyIcon.Dispose();
      base.Dispose(disposing);
    }
  }
}
