/*
 * Serializable snapshot of application settings: a user interface flag, the help file name,
 * temporary, binary and web server work paths, the service type, software and SDK versions and the
 * runtime environment.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class TrimApplication 
	{

			[DataMember()]
			public bool HasUserInterface { get; set; }
			
			[DataMember()]
			public string HelpFileName { get; set; }
			
			[DataMember()]
			public string TemporaryPath { get; set; }
			
			[DataMember()]
			public string BinaryPath { get; set; }
			
			[DataMember()]
			public ServiceTypes ServiceType { get; set; }
			
			[DataMember()]
			public string WebServerWorkPath { get; set; }
			
			[DataMember()]
			public string SoftwareVersion { get; set; }
			
			/// <summary>
			/// SDKVersion is numeric while SoftwareVersion is free text.
			/// </summary>
			[DataMember()]
			public int SDKVersion { get; set; }
			
			[DataMember()]
			public Environments RuntimeEnvironment { get; set; }
		
	}
}
