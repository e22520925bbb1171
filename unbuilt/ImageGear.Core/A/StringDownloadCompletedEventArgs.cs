using System;
using System.ComponentModel;

namespace A {
	// The state for a completed string download.
	class StringDownloadCompletedEventArgs : AsyncCompletedEventArgs {
		// Private member containing the actual async completed result.
		private string result;

		/// <summary>
		/// Creates a new StringDownloadCompletedEventArgs instance.
		/// </summary>
		public StringDownloadCompletedEventArgs(Exception error, bool cancelled, object userState)
			: base(error, cancelled, userState) {}

		/// 
		/// <summary>
		/// Gets the result of the async operation
		/// </summary>
		/// 
		public string Result {
			// This is null when the download failed or was cancelled.
			get {
				return result;
			}
			// Only the download wrapper inside this assembly assigns the result, after the args
			// are built.
			internal set {
				result = value;
			}
		}
	}
}
