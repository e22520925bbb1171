/*
 * Serializable security profile made of a nullable AlwaysHighest flag, two string renderings, a
 * SecurityLevelRef and three SecurityCaveatRef lists named Caveats, CaveatsToAdd and
 * CaveatsToRemove.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;
using System.Collections.Generic;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class TrimSecurityProfile 
	{

			[DataMember()]
			public bool? AlwaysHighest { get; set; }
			
			[DataMember()]
			public string AsEmailString { get; set; }
			
			[DataMember()]
			public string AsString { get; set; }
			
			[DataMember()]
			public SecurityLevelRef SecurityLevel { get; set; }
			
			[DataMember()]
			public List<SecurityCaveatRef> Caveats { get; set; }
			
			[DataMember()]
			public List<SecurityCaveatRef> CaveatsToAdd { get; set; }
			
			[DataMember()]
			public List<SecurityCaveatRef> CaveatsToRemove { get; set; }
		
		/// <summary>
		/// Only Caveats is created here; CaveatsToAdd and CaveatsToRemove start null, so code must
		/// check them before adding.
		/// </summary>
		public TrimSecurityProfile()
		{
			Caveats = new List<SecurityCaveatRef>();
		}
		
	}
}
