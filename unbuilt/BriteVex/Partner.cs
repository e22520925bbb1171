/*
 * Makes Partner a distinct User subclass whose two overrides only forward to User, so it maps to
 * and loads the same RPM object as User.
 */
using System;
using ConveyanceLink.Core;
using Evosquare.Core;

namespace BriteVex
{
    public class Partner : User
    {
        public Partner() 
        { 

        }

        internal override Type GetRPMObjectType()
        {
            return base.GetRPMObjectType();
        }


        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
        }
    }
}
