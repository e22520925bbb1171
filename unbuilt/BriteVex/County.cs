/*
 * Gives a county an ID and name read from the stored county object.
 */
using ConveyanceLink.Core;
using Evosquare.Core.Database;
using Evosquare.Core.Model;
using BriteVex.Command;
using BriteVex.Helpers.Options;
using System;
using CountyRPM = ConveyanceLink.Core.County;
using QueryRPM = Evosquare.Core.Database.Query;
using NorraTo;
using InternalHelper = BriteVex.Helpers.InternalHelper;
using ConveyanceLink.Core.StoredObjectClasses;

namespace BriteVex
{
    public class County : BaseRPMObject
    {
        public County()
        {
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(CountyRPM);
        }

        /// <summary>
        /// Copies only the ID and display name; this is a separate method, not a load override, and
        /// it does not use the connection.
        /// </summary>
        internal void LoadRPMObject(CountyRPM rpmObject, Connection connection)
        {
            this.ID = rpmObject.ID;
            this.Name = rpmObject.DisplayName;
        }
    }
}
