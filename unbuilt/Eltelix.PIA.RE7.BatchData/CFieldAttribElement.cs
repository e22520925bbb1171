/*
 * Declares the managed interface for the field attribute element: it adds no members to
 * CFieldAttribElement_Interface and names CFieldAttribElementClass as its COM class through
 * CoClassAttribute.
 */
#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
	[global::System.Runtime.InteropServices.CoClassAttribute(typeof(CFieldAttribElementClass))]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	[global::System.Runtime.InteropServices.Guid("1CED8611-4D14-11D4-80B5-00B0D0119B1C")]
	public interface CFieldAttribElement : CFieldAttribElement_Interface
	{
	}
}

#pragma warning restore 1591
