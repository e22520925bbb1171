/*
 * Separates individual (0) from organization (1) constituent fields, so the default value means
 * individual.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	[Guid("1CED862C-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eBatchConstitFieldTypes
	{
		eBCFIndividual = 0,
		eBCFOrganization = 1
	}
}
