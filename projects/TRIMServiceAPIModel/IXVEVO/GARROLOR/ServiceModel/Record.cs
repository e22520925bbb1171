using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// The Record member the Content Manager connector reads that 099's Record.cs lacks.
	/// </summary>
	public partial class Record
	{
		private TrimStringProperty _documentStatus;
		[DataMember(Name="RecordDocumentStatus")]
		public TrimStringProperty DocumentStatus
		{
			get {_documentStatus = setPropertyValue(_documentStatus, PropertyIds.DocumentStatus);return _documentStatus;}
			set { _documentStatus = value;}
		}
	}
}
