namespace ImageGear.Formats.SVG {

	using System;
	using System.Threading;
	using System.Windows.Threading;

	using ImageGear.Core;
	using ImageGear.Formats.Common;


	/// <summary>
	/// ImGearSVG class.
	/// </summary>
	public static class ImGearSVG {
		/// <summary>
		/// Gets the SVG format.
		/// </summary>
		public static IImGearFormat CreateSvgFormat() {
			return new ImGearFormatSVG();
		}


		/// <summary>
		/// Created lazily, once, under s_MtaGate; every SVG draw that cannot run on the
		/// application's own dispatcher thread is sent to this single STA thread.
		/// </summary>
		private static volatile Thread s_MainThread = null;
		private static Object s_MtaGate = new Object();
		internal static Thread MtaThread {
			get {
				lock (s_MtaGate) {
					if (s_MainThread == null) {
						// create the thread
						s_MainThread = new Thread(StartMtaThread);

						// should explicitly set to STA
						s_MainThread.SetApartmentState(ApartmentState.STA);

						// turn background: WPF code exits properly.
						s_MainThread.IsBackground = true;

						// start the thread
						s_MainThread.Start();

						// wait for the thread to start
						while (!s_MainThread.IsAlive)
							Thread.Sleep (1);
						// Dispatcher.FromThread stays null until Dispatcher.Run has created the
						// thread's dispatcher, so poll until it exists.
						while (Dispatcher.FromThread(s_MainThread) == null)
							Thread.Sleep (1);

						Dispatcher d = Dispatcher.FromThread(s_MainThread);

						bool bPending;
						int repeat = 0;
						// Round-trip an empty call to confirm the dispatcher processes work. After
						// 100 tries the thread is returned anyway.
						do {
							bool? pending = d.Invoke(DispatcherPriority.Normal, 
								     new Func<bool?> (delegate { return true; })) as bool?;
							repeat++;
							bPending = (pending != true) && (repeat < 100);
							if (bPending)
								Thread.Sleep (1);
						} while (bPending);
					}

					return s_MainThread;
				}
			}
		}

		// thread procedure for the main thread.
		static void StartMtaThread() {
			// Blocks here for the thread's lifetime. Being a background thread, it does not keep
			// the process alive.
			Dispatcher.Run();
		}

		static void InitLicense() {
			ImGearLicense.Check (ImGearLicenseFeature.Distribute, 
				"ImageGear,ImGearSVG1,ImGearSVG24,ImGearMedical1,ImGearSVG20,ImGearSVG24x64");
		}
	}


}
