/*
 * Serves reference data: counties by ID or by name, the full county list, person titles and the
 * API version string. County reads connect under lockObj, fetch the back-end County, and convert
 * through the private overload, which returns an empty County for null. Titles and the version do
 * not use the connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using ConveyanceLink.Core;
using NorraTo;
using BriteVex.Helpers;
using BriteVex.Types;

namespace BriteVex.Command
{
    /// <summary>
    /// Class GeneralCommand.
    /// </summary>
    public class GeneralCommand : CommandBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public GeneralCommand(Connection connection)
            : base(connection)
        { }

        /// <summary>
        /// Gets the county.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>County.</returns>
        public County GetCounty(Guid id)
        {
            // Guid.Empty returns a blank County without a back-end call.
            if (id == Guid.Empty)
            {
                return new County();
            }
            ConveyanceLink.Core.County rpmCounty = null;
            lock (lockObj)
            {
                connection.Connect();
                rpmCounty = ConveyanceLink.Core.CountyFactory.Static.GetInstance(id);
            }
            return GetCounty(rpmCounty);
        }

        /// <summary>
        /// Gets the county.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>County.</returns>
        public County GetCounty(string name)
        {
            // Whitespace counts as empty; for example, "  " trims to "" and returns a blank
            // County.
            if (name.Trim() == string.Empty)
            {
                return new County();
            }
            ConveyanceLink.Core.County rpmCounty = null;
            lock (lockObj)
            {
                connection.Connect();
                // The name is first resolved to an ID by CountyFactory.FindIDOfName, and the
                // County is then constructed from that ID, all inside the lock.
                rpmCounty = new ConveyanceLink.Core.County(ConveyanceLink.Core.CountyFactory.FindIDOfName(name));
            }
            return GetCounty(rpmCounty);
        }

        /// <summary>
        /// Gets the county.
        /// </summary>
        /// <param name="rpmCounty">The RPM county.</param>
        /// <returns>County.</returns>
        private County GetCounty(ConveyanceLink.Core.County rpmCounty)
        {
            County apiCounty = null;
            // A null input gives an empty County, so no GetCounty overload returns null.
            if (rpmCounty != null)
            {
                apiCounty = new County();
                apiCounty.LoadRPMObject(rpmCounty, connection);
            }
            else
            {
                apiCounty = new County();
            }
            return apiCounty;
        }

        /// <summary>
        /// Gets the counties.
        /// </summary>
        /// <returns>List&lt;County&gt;.</returns>
        public List<County> GetCounties()
        {
            List<County> counties = new List<County>();
            ReadOnlyCountyCollection rpmCounties = null;
            lock (lockObj)
            {
                connection.Connect();
                // Reads the factory's CachedCollection property under the lock; each county is
                // converted after the lock is released.
                rpmCounties = ConveyanceLink.Core.CountyFactory.Static.CachedCollection;
            }
            if (rpmCounties != null)
            {
                foreach (ConveyanceLink.Core.County rpmCounty in rpmCounties)
                {
                    counties.Add(GetCounty(rpmCounty));
                }
            }
            return counties;
        }

        /// <summary>
        /// Gets the person titles.
        /// </summary>
        /// <returns>List&lt;System.String&gt;.</returns>
        public List<string> GetPersonTitles()
        {
            // ToList copies the titles into a new list, so a caller that changes it does not alter
            // PersonName.Titles.
            return PersonName.Titles.ToList();
        }

        public string GetAPIVersion()
        {
            // Reads the version through InternalHelper.GetVersion, with no connection or lock.
            return InternalHelper.GetVersion();
        }
    }
}
