/*
 * An XFException for system errors whose base message is fixed, while the caller's text is kept in
 * reason.
 */
using System;
using System.Runtime.Serialization;

namespace Bribevik.xfnlnet
{
	[Serializable()]
	public class XFSystemException : XFException
	{
		public string reason = "";
	
	
		/*****************************************************************************
		*
		*                       Constructors - Destructors
		*
		*****************************************************************************/

	
		/**
		* Creates a system error exception.
		* <p>
		* @param   message <i>(String)</i>
		*			Detail message to describe the exception.
		*
		*/
		public XFSystemException(string message, string location) : base("XFSystemException Error", location)
		{
			reason = message;
		}

		/// <summary>
		/// Restores reason from the "hrsn" entry that GetObjectData writes, so the detail text
		/// survives serialization.
		/// </summary>
		protected XFSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			reason = info.GetString("hrsn");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("hrsn", reason);
		}

	}
}
