/*
 * Represents a fee earner as a User subclass; both overrides only defer to User, so it maps to the
 * same stored type and loads the same way.
 */
using System;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.Users;

namespace BriteVex
{
    public class FeeEarner : User
    {
        public FeeEarner()
            : base()
        {

        }

        internal override Type GetRPMObjectType()
        {
            return base.GetRPMObjectType();
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, ConveyanceLink.Core.Communications.Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
        }
    }
}
