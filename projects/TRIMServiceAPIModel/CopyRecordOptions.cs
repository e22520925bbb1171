/*
 * Serializable set of boolean switches named after record aspects such as access controls,
 * actions, contacts, dates, keywords, notes and security, plus a long ContainerRecord value.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class CopyRecordOptions 
	{

			[DataMember()]
			public bool AccessControls { get; set; }
			
			[DataMember()]
			public bool Actions { get; set; }
			
			[DataMember()]
			public bool AlternateContainers { get; set; }
			
			[DataMember()]
			public bool Classification { get; set; }
			
			[DataMember()]
			public bool Contacts { get; set; }
			
			[DataMember()]
			public bool CustomFieldValues { get; set; }
			
			[DataMember()]
			public bool Dates { get; set; }
			
			[DataMember()]
			public bool Disposition { get; set; }
			
			[DataMember()]
			public bool Keywords { get; set; }
			
			[DataMember()]
			public bool Notes { get; set; }
			
			[DataMember()]
			public bool RelatedTo { get; set; }
			
			[DataMember()]
			public bool Schedule { get; set; }
			
			[DataMember()]
			public bool Security { get; set; }
			
			/// <summary>
			/// Every switch here is a plain bool, so a freshly constructed instance has all of them
			/// false until a caller sets them.
			/// </summary>
			[DataMember()]
			public bool PurgeOldVersionRevisions { get; set; }
			
			/// <summary>
			/// A long that defaults to 0 when not set; it is sent alongside the switches in the
			/// same contract.
			/// </summary>
			[DataMember()]
			public long ContainerRecord { get; set; }
		
	}
}
