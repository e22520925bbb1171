using System;
using ConveyanceLink.Core;
using BriteVex.Command;

namespace BriteVex.Matter
{
    public class MatterType : BaseRPMObject
    {
        public MatterType()
        {
        }

        internal void LoadRPMObject(PropertyType rpmPropertyType, Connection connection)
        {
            ID = rpmPropertyType.ID;
            Name = rpmPropertyType.Name;
        }

        /// <summary>
        /// Matches by ID alone. It returns false if obj is null or is not a MatterType.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is MatterType && ID.Equals(((MatterType)obj).ID);
        }
    }
}
