/*
 * Provides the injection machinery that fills model properties on demand, plus a main-object
 * reference type built on it. Injectable holds an optional IPropertyInjector. Its setPropertyValue
 * helpers return a value already present or otherwise ask the injector, then pass the result to
 * updateInjectorOnChildren so nested references and lists receive child injectors.
 * SetPropertyInjector must be called before the helpers can fill anything, since without an
 * injector they return what they were given. TrimMainObjectRef adds identity by Uri or FindBy,
 * display fields, and a field lookup through the same injector.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;

    [DataContract]
    public class TrimMainObjectRef : PropertySet, ITrimObject
    {
        /// <summary>
        /// Backing value for TrimType, returned only when a subclass does not override getTrimType.
        /// </summary>
        private BaseObjectTypes _trimType;

        protected virtual BaseObjectTypes getTrimType()
        {
            return _trimType;
        }

        [DataMember]
        public BaseObjectTypes TrimType
        {
            get
            {
                return getTrimType();
            }
            set
            {
                this._trimType = value;
            }
        }

        [DataMember]
        public long Uri { get; set; }

        [DataMember]
        public string FindBy { get; set; }

        /// <summary>
        /// Equality compares only Uri and FindBy; TrimType and the display fields take no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            TrimMainObjectRef mo = obj as TrimMainObjectRef;
            if (mo == null)
                return false;
            return this.Uri == mo.Uri && this.FindBy == mo.FindBy;
        }

        /// <summary>
        /// Picks the first identifying value present: a positive Uri, else a non-empty FindBy, else
        /// nothing. It XORs that value's string hash with the hash of the TrimType name. For
        /// example, Uri 42 gives hash("42") ^ hash of the type name, and Uri 0 with an empty FindBy
        /// gives the type-name hash alone.
        /// </summary>
        public override int GetHashCode()
        {
            if (Uri > 0)
            {
                return Uri.ToString().GetHashCode() ^ TrimType.ToString().GetHashCode();
            }
            else if (!string.IsNullOrEmpty(FindBy))
            {
                return FindBy.ToString().GetHashCode() ^ TrimType.ToString().GetHashCode();
            }
            return TrimType.ToString().GetHashCode();
        }

        [DataMember]
        public bool? IsInFavorites { get; set; }

        [DataMember]
        public bool? CanAddToNotes { get; set; }

        [DataMember]
        public TrimIcon Icon { get; set; }

        [DataMember]
        public string URN { get; set; }

        [DataMember]
        public string NameString { get; set; }

        [DataMember]
        public string ToolTip { get; set; }

        [DataMember]
        public FieldDictionary Fields { get; set; }

        /// <summary>
        /// If set, allow a main object to be automatically created (if required and user has the rights), by using this expanded object as the data source.
        /// </summary>
        [DataMember]
        public bool? AutoCreate { get; set; }

        /// <summary>
        /// Get a property value from the injected object,
        /// ONLY if the injector exists and the requested property is in the injector's range
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>null or an "empty" object </returns> 
        public ITrimProperty GetFieldValue(string fieldName)
        {
            // The injector may be null here, and the shared helper receives it as it is.
            return Extensions.GetFieldValue(this, fieldName, _propertyInjector);
        }

        /// <summary>
        /// just a debugging aid
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Falls back from ToolTip to NameString to the default type name.
            return ToolTip ?? NameString ?? base.ToString();
        }
    }

    /// <summary>
    /// This may be used not only for the base of TrimMainObjectRef
    /// but also for a results object (that is not derived from TrimMainObject, nor even TrimMainObjectRef)
    /// when the developer has written and called a handler that updates and object with auto assignment.
    /// This does not require the result object to be derived from TrimMainObject, or TrimMainObjectRef, or inherit from any of these.
    /// </summary>
    [DataContract]
    public class Injectable : ITrimProperty
    {
        /// <summary>
        /// Null until SetPropertyInjector is called. Every helper below checks it before use, and
        /// updateInjectorOnChildren relies on its callers making that check.
        /// </summary>
        protected IPropertyInjector _propertyInjector;

        public void SetPropertyInjector(IPropertyInjector propertyInjector)
        {
            this._propertyInjector = propertyInjector;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool HasInjector { get { return _propertyInjector != null; } }

        /// <summary>
        /// Fills a nullable value-type property. When an injector exists, a null argument is
        /// replaced by the injector's value, and the result is unboxed to T, so a non-null value
        /// must be a boxed T or the cast throws. With no injector and a null argument it returns
        /// null.
        /// </summary>
        protected T? setPropertyValueByVal<T>(object propertyValue, string propertyName) where T : struct
        {
            if (_propertyInjector != null)
            {
                if (propertyValue == null)
                {
                    propertyValue = _propertyInjector.GetPropertyValueByVal<T>(propertyName);
                }
                updateInjectorOnChildren(propertyValue);
            }
            return propertyValue != null ? (T)propertyValue : (T?)null;
        }

        /// <summary>
        /// Follows the same steps as setPropertyValueByVal and asks the injector through
        /// GetPropertyValueByVal.
        /// </summary>
        protected T? setPropertyValueOrNull<T>(object propertyValue, string propertyName) where T : struct
        {
            if (_propertyInjector != null)
            {
                if (propertyValue == null)
                {
                    propertyValue = _propertyInjector.GetPropertyValueByVal<T>(propertyName);
                }
                updateInjectorOnChildren(propertyValue);
            }
            return propertyValue != null ? (T)propertyValue : (T?)null;
        }

        /// <summary>
        /// Reference-type variant keyed by name. propertyName defaults to the calling member's
        /// name, so a getter named Notes would ask the injector for "Notes" unless a name is
        /// passed.
        /// </summary>
        protected T setPropertyValue<T>(T propertyValue, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) where T : class
        {
            if (_propertyInjector != null)
            {
                if (propertyValue == null)
                {
                    propertyValue = _propertyInjector.GetPropertyValue<T>(propertyName);
                }
                updateInjectorOnChildren(propertyValue);
            }
            return propertyValue;
        }

        class EnumProfile
        {
            public int DefaultValue { get; set; }

            public System.Type EnumPropertyType { get; set; }
        }

        /// <summary>
        /// Shared by all instances and built on first use by the PropertyIds overload below. Each
        /// entry names a TrimProperty of an enum type whose value 0 is replaced by the enum value
        /// 1.
        /// </summary>
        static System.Collections.Generic.List<EnumProfile> _enumProfiles;

        protected T setPropertyValue<T>(T propertyValue, PropertyIds propertyId) where T : class
        {
            if (_enumProfiles == null)
            {
                _enumProfiles = new System.Collections.Generic.List<EnumProfile>()
                {
                    new EnumProfile()
                    {
                        DefaultValue = 1,
                        EnumPropertyType = typeof(TrimProperty<Priority>)
                    },
                    new EnumProfile()
                    {
                        DefaultValue = 1,
                        EnumPropertyType = typeof(TrimProperty<RecordBehaviour>)
                    },
                    new EnumProfile()
                    {
                        DefaultValue = 1,
                        EnumPropertyType = typeof(TrimProperty<RecordDisp>)
                    },
                    new EnumProfile()
                    {
                        DefaultValue = 1,
                        EnumPropertyType = typeof(TrimProperty<SpaceLevel>)
                    },
                    new EnumProfile()
                    {
                        DefaultValue = 1,
                        EnumPropertyType = typeof(TrimProperty<ConsignmentDisposalType>)
                    },
                };
            }
            foreach (var enumProfile in _enumProfiles)
            {
                // A matching type with a non-null value whose formatted text is "0" has its Value
                // set through reflection to the profile default and is returned at once. In that
                // case the injector is not consulted and its children are not updated.
                if (typeof(T) == enumProfile.EnumPropertyType
                    && propertyValue != null
                    && string.Format("{0}", propertyValue) == "0")
                {
                    // Assumed special case for when this value of 0 should come back as the default non-zero value.
                    typeof(T).GetProperty("Value").SetValue(propertyValue, System.Enum.ToObject(typeof(T).GetGenericArguments()[0], enumProfile.DefaultValue));
                    return propertyValue;
                }
            }

            // Otherwise it behaves like the name-keyed overload, but asks the injector by
            // PropertyIds.
            if (_propertyInjector != null)
            {
                if (propertyValue == null)
                {
                    propertyValue = _propertyInjector.GetPropertyValue<T>(propertyId);
                }
                updateInjectorOnChildren(propertyValue);
            }
            return propertyValue;
        }

        /// <summary>
        /// Common helper for properties that act as containers.
        /// If the container is a LocationRef (subclass of TrimMainObjectRef) then inject values into that too.
        /// If it is a list of LocationRef, then process those too.
        /// </summary>
        /// <param name="propVal"></param>
        void updateInjectorOnChildren(object propVal)
        {
            // A reference object always gets a new child injector built from this one, with no
            // owner passed, and it replaces any injector the object already had.
            if (propVal is TrimMainObjectRef)
            {
                (propVal as TrimMainObjectRef).SetPropertyInjector(_propertyInjector.MakeChildInjector(propVal as ITrimObject, null));
            }
            // For a list, only ITrimObject items without an injector get one, made with this
            // object passed as owner. Items of other types and items already injected are left
            // alone.
            if (propVal is System.Collections.IList)
            {
                foreach (var value in (propVal as System.Collections.IList))
                {
                    if (value is ITrimObject)
                    {
                        var obj = value as ITrimObject;
                        if (obj != null)
                        {
                            if (!obj.HasInjector)
                            {
                                obj.SetPropertyInjector(_propertyInjector.MakeChildInjector(obj, this as ITrimObject));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches by exact type equality against the interfaces TypeInfo reports for the type.
        /// </summary>
        static bool hasInterface(System.Type type, System.Type interfaceType)
        {
            foreach (var curInterface in type.GetTypeInfo().ImplementedInterfaces)
            {
                if (curInterface == interfaceType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cache keyed by TrimType, so the first child class seen for a given type decides the
        /// entry. The stored value is an unevaluated LINQ query, so the filtering over declared
        /// properties runs again on each enumeration.
        /// </summary>
        static System.Collections.Generic.Dictionary<BaseObjectTypes, System.Collections.Generic.IEnumerable<PropertyInfo>> _childObjectPropertyInfo
            = new System.Collections.Generic.Dictionary<BaseObjectTypes, System.Collections.Generic.IEnumerable<PropertyInfo>>();

        static System.Collections.Generic.IEnumerable<PropertyInfo> getChildObjectPropertyInfo(TrimChildObject childItem)
        {
            var type = childItem.GetType();
            var typeInfo = type.GetTypeInfo();
            // Only properties declared on the child's own class count, not inherited ones, and
            // only those whose type implements ITrimObject.
            if (!_childObjectPropertyInfo.ContainsKey(childItem.TrimType))
            {
                _childObjectPropertyInfo.Add(
                    childItem.TrimType,
                    from pi in typeInfo.DeclaredProperties
                    where hasInterface(pi.PropertyType, typeof(ITrimObject))
                    select pi
                    );
            }
            return _childObjectPropertyInfo[childItem.TrimType];
        }
    }
}
