/*
 * Serializable record combining a row type, a tray type, a category, a favorite object type and an
 * Object member of type TrimMainObject, all sent as data members.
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
	public class ExplorerStartingPoint 
	{

			[DataMember()]
			public ExplorerRowType RowType { get; set; }
			
			[DataMember()]
			public TrayType TrayType { get; set; }
			
			[DataMember()]
			public ExplorerCategory Category { get; set; }
			
			[DataMember()]
			public BaseObjectTypes FavoriteType { get; set; }
			
			[DataMember()]
			public TrimMainObject Object { get; set; }
		
	}
}
