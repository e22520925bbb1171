/*
 * Wraps a boolean Value with an optional Reason string and converts implicitly to and from bool.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Model;
using System.Xml;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	[SDKObject()]
	public class BooleanWithReason 
	{

			[DataMember()]
			public bool Value { get; set; }
			
			[DataMember()]
			public string Reason { get; set; }
		
			/// <summary>
			/// A null wrapper converts to false, so callers can test it in a condition without a
			/// null check.
			/// </summary>
			public static implicit operator bool(BooleanWithReason val)
			{
				return (val != null && val.Value);
			}
			
			public static implicit operator BooleanWithReason(bool val)
			{
				return new BooleanWithReason() { Value = val };
			}
			
			/// <summary>
			/// XmlConvert gives lowercase "true" or "false"; Reason is left out.
			/// </summary>
			public override string ToString()
			{
				return XmlConvert.ToString(Value);
			}
			
			public object AsObject()
			{
				return Value;
			}
	}
}
