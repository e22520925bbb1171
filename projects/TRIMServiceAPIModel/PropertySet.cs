namespace IXVEVO.GARROLOR.ServiceModel
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization;

    [DataContract]
    public class PropertySet : Injectable
    {
        protected virtual string PropertyPrefix { get => ""; }

        /// <summary>
        /// Walks up the inheritance chain because GetDeclaredProperty only sees properties declared
        /// on that exact type; returns null once the root is reached with no match.
        /// </summary>
        static PropertyInfo GetProperty(System.Reflection.TypeInfo typeInfo, string propertyName)
        {
            var prop = typeInfo.GetDeclaredProperty(propertyName);
            if (prop == null && typeInfo.BaseType != null)
            {
                prop = GetProperty(typeInfo.BaseType.GetTypeInfo(), propertyName);
            }
            return prop;
        }

        /// <summary>
        /// Tries the name as given, then with PropertyPrefix removed, then with the runtime class
        /// name removed. For example, on a class named ActionDef, "ActionDefCost" falls through to
        /// the last try and finds Cost. Returns null when nothing matches.
        /// </summary>
        protected PropertyInfo getProp(string id)
        {
            var type = GetType();
            var typeInfo = type.GetTypeInfo();
            var property = GetProperty(typeInfo, id);
            // Substring throws when id is shorter than the prefix; the catch turns that into a
            // null result.
            try
            {
                if (property == null && PropertyPrefix.Length > 0)
                {
                    // Cuts by length only and does not check that id really starts with the
                    // prefix.
                    var strippedName = id.Substring(PropertyPrefix.Length);
                    property = GetProperty(typeInfo, strippedName);
                }
                if (property == null)
                {
                    // Need to strip off the actual class name, but ONLY when that is the entire prefix.
                    // Otherwise we will incorrectly strip off valid property names too.
                    var typelen = type.Name.Length;
                    // Strict less-than, so an id equal to the class name is never cut down to an
                    // empty property name.
                    if (typelen < id.Length)
                    {
                        property = GetProperty(typeInfo, id.Substring(typelen));
                    }
                }
            }
            catch
            {
                // Silently ignore.
            }
            return property;
        }

        public object GetPropertyValue(string id)
        {
            var property = getProp(id);
            return GetPropertyOrFieldValue(property);
        }

        /// <summary>
        /// Throws when no property matches, because getProp returns null.
        /// </summary>
        public void SetPropertyValue(string id, object val)
        {
            var prop = getProp(id);
            prop.SetValue(this, val);
        }

        /// <summary>
        /// Unwraps a property wrapper into its plain value. A null TrimDateTime becomes a cleared
        /// date, and a null decimal wrapper becomes 0.
        /// </summary>
        public object extractActualValue(object prop, System.Type type = null)
        {
            if (type == null)
            {
                // This avoids an exception when the prop is null and the type is specifically given as TrimStringProperty or TrimProperty<T>
                type = prop.GetType();
            }
            // The generic-type check reads the type info of the type passed in.
            var typeInfo = type.GetTypeInfo();
            if (type == typeof(TrimStringProperty) || (typeInfo.IsGenericType && type.GetGenericTypeDefinition() == typeof(TrimProperty<>)))
            {
                // Deal with cases where ValueOrDefault gives us back a null instead of a (default) value for the given type.
                if (prop != null)
                    return typeInfo.GetDeclaredProperty("Value").GetValue(prop, null);
            }
            if (type == typeof(TrimDateTime))
            {
                if (prop == null)
                    return new TrimDateTime() { IsClear = true };
                else
                    return prop;

            }
            else if (type == typeof(TrimProperty<decimal>) && prop == null)
            {
                return 0M;
            }
            else if (prop is ISimpleObjectProperty)
            {
                // Lets any simple object property supply its own plain value.
                return (prop as ISimpleObjectProperty).AsObject();
            }
            return prop;
        }

        /// <summary>
        /// Common code for dynamically obtaining TRIM SDK property objects.
        /// Given a TRIM SDK property ID, this will return an object for the associated property.
        /// Generally the return is TrimProperty{T} where T's type is appropriate for the property.
        /// </summary>
        /// <param name="propName"></param>
        /// <returns></returns>
        public object GetPropertyOrField(string propName)
        {
            // Returns the wrapper object itself, unlike GetPropertyValue, which unwraps it.
            // Returns null for an unknown name.
            var pinfo = getProp(propName);
            if (pinfo != null)
            {
                var pinfoType = pinfo.PropertyType;
                return pinfo.GetValue(this, null);
            }
            return null;
        }

        /// <summary>
        /// Common code for dynamically obtaining TRIM SDK property objects.
        /// Given a TRIM SDK property ID, this will return an object for the associated property.
        /// Generally the return is TrimProperty{T} where T's type is appropriate for the property.
        /// </summary>
        /// <param name="pinfo"></param>
        /// <returns></returns>
        public object GetPropertyOrField(PropertyInfo pinfo)
        {
            if (pinfo != null)
            {
                var pinfoType = pinfo.PropertyType;
                return pinfo.GetValue(this, null);
            }
            return null;
        }

        /// <summary>
        /// Common code for dynamically obtaining TRIM SDK property objects.
        /// Given a TRIM SDK property ID, this will return an object for the associated property.
        /// Generally the return is TrimProperty{T} where T's type is appropriate for the property.
        /// </summary>
        /// <param name="pinfo"></param>
        /// <returns></returns>
        public object GetPropertyOrFieldValue(PropertyInfo pinfo)
        {
            // Passes the declared property type, not the runtime one, so a null value still takes
            // the type-specific branches in extractActualValue.
            if (pinfo != null)
            {
                var pinfoType = pinfo.PropertyType;
                var prop = pinfo.GetValue(this, null);

                return extractActualValue(prop, pinfoType);
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SDKObjectAttribute : Attribute
    {
    }
}
