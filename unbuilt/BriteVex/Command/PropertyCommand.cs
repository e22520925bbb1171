/*
 * Turns property detail records from the database into PropertyType objects, either one by ID or
 * the whole collection. Each read runs inside a lock on BaseObject.lockObj right after
 * connection.Connect(), which writes the connection strings to static settings and checks the
 * database version. Both public methods convert each record through the same private overload, so
 * a missing record gives a blank PropertyType.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using BriteVex.Helpers;
using BriteVex.Parties;
using Evosquare.Core;
using Evosquare.Core.DataAccess;

namespace BriteVex.Command
{
    public class PropertyCommand : CommandBase
    {
        public PropertyCommand(Connection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Gets a property type.
        /// </summary>
        /// <param name="id">ID of the property type.</param>
        /// <returns>A Property type</returns>
        public PropertyType GetPropertyType(Guid id)
        {
            // An empty ID returns a blank PropertyType without connecting to the database.
            if (id == Guid.Empty)
                return new PropertyType();

            CustomAttribute rpmCustomAttribute;
            // Connect and the fetch share one lock so that another thread's Connect cannot switch
            // the static connection string between the two calls.
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmCustomAttribute = PropertyDetailTypeFactory.Static.GetInstance(id);
            }
            
            return GetPropertyType(rpmCustomAttribute);
        }

        /// <summary>
        /// Converts an RPM property type (Custom Attribute) to an LANRERO property type.
        /// </summary>
        /// <param name="rpmCustomAttribute"></param>
        /// <returns></returns>
        private PropertyType GetPropertyType(CustomAttribute rpmCustomAttribute)
        {
            PropertyType propertyType;
            
            // A null record yields a blank PropertyType rather than null, so callers never need a
            // null check.
            if (rpmCustomAttribute != null)
            {
                propertyType = new PropertyType();
                // Loading happens after the caller's lock is released; during loading, the
                // connection is only passed along.
                propertyType.LoadRPMStoredObject(rpmCustomAttribute, connection);
            }
            else
            {
                propertyType = new PropertyType();
            }

            return propertyType;
        }

        /// <summary>
        /// Gets a list of property types.
        /// </summary>
        /// <returns>List of property types</returns>
        public List<PropertyType> GetPropertyTypes()
        {
            List<PropertyType> propertyTypes = new List<PropertyType>();

            ReadOnlyCustomAttributeCollection rpmCustomAttributes = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmCustomAttributes = PropertyDetailTypeFactory.Static.GetCollection();
            }

            // If the factory returns null, an empty list comes back.
            if (rpmCustomAttributes != null)
            {
                foreach (CustomAttribute rpmCustomAttribute in rpmCustomAttributes)
                    propertyTypes.Add(GetPropertyType(rpmCustomAttribute));
            }

            return propertyTypes;
        }
    }
}
