/*
 * Serializable form made of a version string, an electronic-documents flag, an optional titling
 * method and its Page array.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class DataEntryForm 
	{

			[DataMember()]
			public string Version { get; set; }
			
			[DataMember()]
			public bool SupportsElectronicDocs { get; set; }
			
			/// <summary>
			/// Nullable, so an unset value stays null instead of the enum's default.
			/// </summary>
			[DataMember()]
			public TitlingMethods? TitlingMethod { get; set; }
			
			[DataMember()]
			public Page[] Pages { get; set; }
		
	}
}
