/*
 * Numbers prompts from 0 to 7 in sequence. They are not powers of two, so OR-combining them gives
 * no distinct set: ePromptFlag_SC | ePromptFlag_Gift is 1 | 2, which is 3,
 * ePromptFlag_Outstanding.
 */
namespace Eltelix.PIA.RE7.BatchData
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("1CED8637-4D14-11D4-80B5-00B0D0119B1C")]
	public enum ePromptFlags
	{
		ePromptFlag_MG							= 0,
		ePromptFlag_SC							= 1,
		ePromptFlag_Gift						= 2,
		ePromptFlag_Outstanding					= 3,
		ePromptFlag_Appeal						= 4,
		ePromptFlag_Solicitor					= 5,
		ePromptFlag_DefaultedSchedule			= 6,
		ePromptFlag_SolicitorAmount				= 7
	};
}
