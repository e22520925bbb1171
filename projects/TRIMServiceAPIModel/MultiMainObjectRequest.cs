/*
 * Two request bases derived from BaseMainObjectMethod that fix TrimType in their constructors.
 * BaseIsUsedFor uses FieldDefinition, with virtual members naming the object, location type or
 * object type to check. BaseUsesField uses RecordType, with a field definition reference.
 */
using ServiceStack;

using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class BaseIsUsedFor : BaseMainObjectMethod
	{
		public BaseIsUsedFor()
			{
			// Runs after the base constructor, so InitProperties defaults are already in place.
			TrimType = BaseObjectTypes.FieldDefinition;
			}

		public virtual TrimMainObjectRef IsUsedForObject { get; set; }

		public virtual LocationType IsUsedForLocationType { get; set; }

		public virtual BaseObjectTypes IsUsedForObjectType { get; set; }

	}

	[DataContract]
	public class BaseUsesField : BaseMainObjectMethod
	{
		public BaseUsesField()
			{
			TrimType = BaseObjectTypes.RecordType;
			}

		public virtual FieldDefinitionRef UserField {get;set;}

	}
}
