using System.Collections.Generic;
using System.Linq;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.Service.Client
{
    /// <summary>
    /// Holds the names sent to the service; each selector becomes its property name or its field
    /// name, followed by the names of any additional property ids it was given.
    /// </summary>
    public class PropertyList : List<string>
    {
        public PropertyList(params PropertySelector[] propertyList)
        {
            foreach (PropertySelector property in propertyList)
            {
                Add(property.ToString());
                foreach (PropertyIds propertyId in property.AdditionalProperties)
                {
                    Add(propertyId);
                }
            }
        }

        public void Add(PropertyIds propertyId)
        {
            base.Add(propertyId.ToString());
        }

    }

    /// <summary>
    /// Property selector allows a TRIM Client user to specify properties to be returned from the REST 
    /// request.
    /// </summary>
    public class PropertySelector
    {
        private PropertyIds _propertyId;

        /// <summary>
        /// Returned property name.
        /// </summary>
        public PropertyIds Property
        {
            get
            {
                return _propertyId;
            }
            set
            {
                _propertyId = value;
            }
        }

        private string _fieldName;

        private PropertyIds[] _propertyIds = new PropertyIds[0];

        /// <summary>
        /// Additional property ids requested with this selector.
        /// </summary>
        public PropertyIds[] AdditionalProperties
        {
            get
            {
                return _propertyIds;
            }
        }

        /// <summary>
        /// Returned field name.
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        /// <summary>
        /// Constructor that passes the requested properties.
        /// </summary>
        /// <param name="propertyId"></param>
        public PropertySelector(PropertyIds propertyId)
        {
            _propertyId = propertyId;
        }

        /// <summary>
        /// Constructor that passes the requested properties.
        /// </summary>
        /// <param name="propertyId"></param>
        public PropertySelector(PropertyIds propertyId, params PropertyIds[] propertyIds)
        {
            _propertyId = propertyId;
            _propertyIds = propertyIds;
        }

        /// <summary>
        /// Implicit constructor property selector details.
        /// </summary>
        /// <param name="propertyId"></param>
        public static implicit operator PropertySelector(PropertyIds propertyId)
        {
            return new PropertySelector(propertyId);
        }

        /// <summary>
        /// Returns string order name of the called property.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (Property != PropertyIds.None)
            {
                return Property.ToString();
            }
            else
            {
                return FieldName;
            }

           
        }

        /// <summary>
        /// Constructor that passes the requested properties.
        /// </summary>
        /// <param name="fieldName"></param>
        public PropertySelector(string fieldName)
        {
            _fieldName = fieldName;
        }

        /// <summary>
        /// Constructor that passes the requested properties.
        /// </summary>
        /// <param name="fieldName"></param>
        public PropertySelector(string fieldName, params PropertyIds[] propertyIds)
        {
            _fieldName = fieldName;
            _propertyIds = propertyIds;
        }

        /// <summary>
        /// Implicit constructor property selector details.
        /// </summary>
        /// <param name="fieldName"></param>
        public static implicit operator PropertySelector(string fieldName)
        {
            return new PropertySelector(fieldName);
        }
    }
}
