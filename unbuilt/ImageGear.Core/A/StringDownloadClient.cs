using System;
using System.Net;

using ImageGear.Core;

namespace A {
	// Wraps a WebClient and reports completed string downloads through
	// an event that carries the downloaded result.
	class StringDownloadClient {
		// The wrapped WebClient instance.
		private readonly WebClient client;

		/// <summary>
		/// The client is created once per wrapper, and its completion handler is attached here so
		/// that every async download reports through DownloadCompleted.
		/// </summary>
		public StringDownloadClient() {
			client = new WebClient();

			// This subscription is never removed; the handler lives as long as the client, which
			// Dispose releases.
			client.DownloadStringCompleted += WebClient_DownloadStringCompleted;
		}

		// An event to be raised when the response is completed.
		private EventHandler<StringDownloadCompletedEventArgs> completedHandler;

		// Event delegate that is executed when a response string
		// download is completed.
		private void WebClient_DownloadStringCompleted(
			object sender,
			DownloadStringCompletedEventArgs e) {
			// Reading the result throws when the download failed or was
			// cancelled, so the result is left empty in that case.
			if (completedHandler != null) {
				// Create the completion state and pass it to
				// the event handlers.
				StringDownloadCompletedEventArgs state = new StringDownloadCompletedEventArgs(e.Error, e.Cancelled, e.UserState);

				// Reading Result on the framework event args throws when Error is set or the
				// download was cancelled. The exception is swallowed so handlers still run, and
				// they see Error and Cancelled instead.
				try {
					state.Result = e.Result;
				}
				catch (Exception) {
					// A null result means no string is available. Handlers must check Error and
					// Cancelled to find out why.
					state.Result = null;
				}
				finally {
					// Raise the event
					completedHandler(this, state);
				}
			}
		}

		/// <summary>
		/// An event raised when a response is completed.
		/// </summary>
		public virtual event EventHandler<StringDownloadCompletedEventArgs> DownloadCompleted {
			// This is a lock-free add. A new combined delegate is built from the snapshot and
			// published only if no other thread changed the field meanwhile; otherwise the loop
			// retries with the fresh value.
			add {
				EventHandler<StringDownloadCompletedEventArgs> original;
				EventHandler<StringDownloadCompletedEventArgs> current = completedHandler;
				do {
					original = current;
					EventHandler<StringDownloadCompletedEventArgs> combined = (EventHandler<StringDownloadCompletedEventArgs>)Delegate.Combine(original, value);
					// CompareExchange returns the value it found. The loop exits only when that
					// equals the snapshot, which means the swap took effect.
					current = System.Threading.Interlocked.CompareExchange<EventHandler<StringDownloadCompletedEventArgs>>(ref completedHandler, combined, original);
				} while ((object)current != (object)original);
			}
			// This is the lock-free counterpart of add. Removing a handler that is not subscribed
			// leaves the list unchanged, and the loop still ends after one pass.
			remove {
				EventHandler<StringDownloadCompletedEventArgs> original;
				EventHandler<StringDownloadCompletedEventArgs> current = completedHandler;
				do {
					original = current;
					EventHandler<StringDownloadCompletedEventArgs> reduced = (EventHandler<StringDownloadCompletedEventArgs>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<StringDownloadCompletedEventArgs>>(ref completedHandler, reduced, original);
				} while ((object)current != (object)original);
			}
		}

		/// <summary>
		/// Gets a value indicating if the wrapped <see cref="T:System.Net.WebClient"/> is currently busy
		/// with another request.
		/// </summary>
		/// 
		/// <value><see langword="True"/> if this instance is busy with another request; otherwise,
		/// it is <see langword="false"/>.</value>
		/// 
		public virtual bool IsBusy {
			get {
				// This reflects only the wrapped client; WebClient allows one pending request at a
				// time.
				return client.IsBusy;
			}
		}

		/// <summary>
		/// Cancels any pending asynchronous operation on this instance.
		/// </summary>
		/// 
		public virtual void CancelAsync() {
			// A cancelled download still raises DownloadCompleted, with Cancelled set and a null
			// Result.
			client.CancelAsync();
		}

		/// <overloads>
		/// Downloads the requested resource as a <see langword="String"/>.
		/// </overloads>
		/// 
		/// <summary>
		/// Downloads the URI as a string.
		/// </summary>
		/// 
		/// <param name="address">The URI, given as a <see langword="String"/>, of the resource
		/// to download.</param>
		/// 
		/// <returns>The downloaded resource as a <see langword="String"/>.</returns>
		/// 
		public virtual string DownloadString(string address) {
			// This is synchronous and blocks the calling thread. It does not raise
			// DownloadCompleted.
			return client.DownloadString(address);
		}

		/// <summary>
		/// Downloads the resource as a <see langword="String"/>.
		/// </summary>
		/// 
		/// <param name="address">The <see cref="T:System.Uri"/> from which to download data.</param>
		/// 
		/// <returns>The downloaded resource as a <see langword="String"/>.</returns>
		/// 
		public virtual string DownloadString(Uri address) {
			return client.DownloadString(address);
		}

		/// <summary>
		/// Disposes of the wrapped WebClient instance.
		/// </summary>
		/// 
		public virtual void Dispose() {
			client.Dispose();
		}

		/// <overloads>
		/// Downloads the requested resource as a <see cref="T:System.String"/> without blocking the
		/// calling thread.
		/// </overloads>
		/// 
		/// <summary>
		/// Downloads the requested resource as a <see cref="T:System.String"/> without blocking the
		/// calling thread.
		/// </summary>
		/// 
		/// <param name="address">The <see cref="T:System.Uri"/> to download.</param>
		/// 
		public virtual void DownloadStringAsync(Uri address) {
			// Completion is reported through DownloadCompleted, on whatever context the WebClient
			// uses for its events.
			client.DownloadStringAsync(address);
		}

		/// <summary>
		/// Downloads the requested resource as a <see cref="T:System.String"/> without blocking the
		/// calling thread.
		/// </summary>
		/// 
		/// <param name="address">The <see cref="T:System.Uri"/> to download.</param>
		/// <param name="userToken">A user-defined object that is passed to the method invoked
		/// when the asynchronous operation completes.</param>
		/// 
		public virtual void DownloadStringAsync(Uri address, object userToken) {
			// The token comes back as UserState in the completion args, so callers can match
			// responses to requests.
			client.DownloadStringAsync(address, userToken);
		}
	}
}
