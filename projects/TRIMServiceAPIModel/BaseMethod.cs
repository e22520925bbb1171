using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Base for requests that carry the main object they act on.
	/// </summary>
	[DataContract]
	public abstract class BaseMethod
	{
		/// <summary>
		/// The main object is held in memory only and is never serialized. It stays null until
		/// setMainObject is called.
		/// </summary>
		private object _mainObject;

		public void setMainObject(object record)
		{
			_mainObject = record;
		}

		public object getMainObject()
		{
			return _mainObject;
		}
	}
}
