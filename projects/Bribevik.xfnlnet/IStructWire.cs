namespace Bribevik.xfnlnet
{		
	/// <summary>
	/// Converts a structure to and from its wire format.
	/// </summary>
	public interface IStructWire
	{
		/// <summary>
		/// Used for building the wire for sending messages to the server.
		/// attributes of the class provide the information about the
		/// structure format expected over the wire.
		/// declare the return type as string and then simply return the string
		/// which has been crafted after taking the structure format
		/// details into the account.
		/// </summary>

		string structToWire();
		

		/// <summary>
		/// Used for separating the message from the string into the 
		/// public record fields inside the class.
		/// attributes of the class provide the information about the
		/// structure format expected over the wire.
		/// </summary>
		void wireToStruct(SynMessage reply);

	}
}
