/*
 * Reads and writes public properties by name through reflection, for objects whose type is known
 * only at run time.
 */
using System;
using System.Reflection;

namespace NorraTo {
	
	public class Properties {
		public static object GetObjectPropertyValue(object Object, string PropertyName) {
			// An empty PropertyName returns the object itself. A null object or an unknown
			// property returns null, which looks the same as a property holding null.
			if (PropertyName.Length > 0) {
				if (Object != null) {
					PropertyInfo PropertyInfo = Object.GetType().GetProperty(PropertyName);
					if (PropertyInfo != null) {
						return PropertyInfo.GetValue(Object, null);
					}
					else {
						return null;
					}
				}
				else {
					return null;
				}
			}
			else {
				return Object;
			}
		}

		public static bool SetObjectPropertyValue(object Object, string PropertyName, object Value) {
			// Returns false for an empty name, a null object or an unknown property. Errors raised
			// by SetValue itself, such as a value of the wrong type, propagate to the caller.
			if (PropertyName.Length > 0 && Object != null) {
				PropertyInfo PropertyInfo = Object.GetType().GetProperty(PropertyName);
				if (PropertyInfo != null) {
					PropertyInfo.SetValue(Object, Value, null);
					return true;
				}
			}
			return false;
		}
	}

}
