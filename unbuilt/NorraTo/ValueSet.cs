/*
 * A keyed object store that raises OnChanged with the key whenever a set replaces the stored
 * value.
 */
namespace NorraTo
{
	public class ValueSet
	{
		//Values
		private LANRERODictionary<string, object> FValues = new LANRERODictionary<string, object>();

		//Events

		public delegate void ChangedEvent(string Key);
		private ChangedEvent __OnChanged;
		public event ChangedEvent OnChanged
		{
			add { __OnChanged += value; }
			remove { __OnChanged -= value; }
		}

		//Properties

		public object this[string Key]
		{
			get
			{
				if (FValues.ContainsKey(Key)) return FValues[Key];
				else return null;
			}
			set
			{
				// The != on object is a reference comparison, so the event fires only when the new
				// value is a different object; storing null under a missing key does nothing.
				if (value != this[Key])
				{
					FValues[Key] = value;
					Changed(Key);
				}
			}
		}

		/// <summary>
		/// A missing key and a stored null both yield DefaultValue.
		/// </summary>
		public object GetValue(string Key, object DefaultValue)
		{
			object Result = this[Key];
			if (Result == null) Result = DefaultValue;
			return Result;
		}

		//protected methods

		protected void Changed(string Key)
		{
			if (__OnChanged != null)
			{
				__OnChanged(Key);
			}
		}

	}
}
