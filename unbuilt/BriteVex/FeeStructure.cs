/*
 * Maps a fee structure onto the stored FeeStructureType; loading adds nothing beyond the base
 * class, so only the common stored-object state is filled in.
 */
using System;
using ConveyanceLink.Core.Users.Fees.Structure;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.Communications;

namespace BriteVex
{
    public class FeeStructure : BaseRPMObject
    {
        public FeeStructure()
            : base()
        {
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(FeeStructureType);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
        }
    }
}
