/*
 * Branch ties an API object to the ConveyanceLink branch type. GetRPMObjectType names that type,
 * and the base load checks for an exact match against it before copying the ID and name.
 */
using System;
using BriteVex.Helpers;
using ConveyanceLink.Core;
using Evosquare.Core;
using BriteVex.Command;
using BriteVex.Exceptions;
using BriteVex.Search;

namespace BriteVex
{
    /// <summary>
    /// Branch object.
    /// </summary>
    public class Branch : BaseRPMObject
    {
        /// <summary>
        /// Creates a new branch
        /// </summary>
        public Branch()
            : base()
        {
        }

        #region RPM Mapping

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Branches.Branch);
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            // The cast can succeed here because the base call has already thrown for any stored
            // object of another type. Name is then taken from the branch's own DisplayName.
            Name = ((ConveyanceLink.Core.Branches.Branch)rpmObject).DisplayName;
        }

        #endregion
    }
}
