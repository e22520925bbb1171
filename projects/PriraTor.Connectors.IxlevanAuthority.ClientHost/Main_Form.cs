using System;
using System.Threading;
using System.Windows.Forms;

namespace PriraTor.Connectors.IxlevanAuthority.ClientHost
{
	internal partial class Main_Form : Form
	{
		internal int ClientProcessId { get; set; }

		public Main_Form(AppSettings config)
		{
			InitializeComponent();
			notifyIcon.Text = "PriraTor Client Host for Ixlevan Authority x64";
			notifyIcon.ContextMenu = new ContextMenu();
			notifyIcon.ContextMenu.MenuItems.Add("Exit", OnExit);
			notifyIcon.Visible = config.ShowInSystemTray;
		}

		private void OnExit(object sender, EventArgs e)
		{
			Application.Exit();
		}

		protected override void OnLoad(EventArgs e)
		{
			Visible = false;
			base.OnLoad(e);
			// Start listening for process exit, now that Program has set ClientProcessId
			var thread = new Thread(WaitForExit) { IsBackground = true };
			// Runs as a background thread so it does not keep the process alive after the message
			// loop ends.
			thread.Start();
		}

		private void WaitForExit()
		{
			// Checks every 2 seconds. The host exits once the client process can no longer be
			// found.
			while (ClientProcessIsRunning())
			{
				Thread.Sleep(2000);
			}
			Application.Exit();
		}

		private bool ClientProcessIsRunning()
		{
			try
			{
				// GetProcessById throws when no process has that id, including id 0, so the catch
				// is what reports the client as gone. Mono keeps finding an id it found once, so
				// HasExited tells there.
				return !System.Diagnostics.Process.GetProcessById(ClientProcessId).HasExited;
			}
			catch
			{
				return false;
			}
		}
	}
}
