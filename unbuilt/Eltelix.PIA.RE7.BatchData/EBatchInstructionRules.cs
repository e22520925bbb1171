/*
 * Numbers three batch instruction rules from 1 to 3, in the same order as the three
 * EBatchPrenoteRules members.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("71A45217-47FD-4755-A08E-0914BFDCEA08")]
	public enum EBatchInstructionRules
	{
		BatchInstruction_rul_DonorIsAConstituent = 1,
		BatchInstruction_rul_ValidConstituentBankId,
		BatchInstruction_rul_ValidGiftId
	}
}
