/*
 * Chooses the left (0) or right (1) tree, so the default value selects left.
 */
namespace Eltelix.PIA.RE7.BatchData
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("1CED8641-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eTreeToUse
	{
		eTree_Left			= 0,
		eTree_Right			= 1
	}
}
