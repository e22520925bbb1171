/*
 * Maps back-end branches to BriteVex Branch objects. A single branch is built from its ID after
 * connecting under lockObj, and the list comes from BranchFactory.Default.GetCollection. Both
 * paths go through the private converter, which returns an empty Branch for null.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core.Branches;
using ConveyanceLink.Core.Company;
using ConveyanceLink.Core.Users;
using BriteVex.Types;

namespace BriteVex.Command
{
    /// <summary>
    /// Class FirmCommand.
    /// </summary>
    public class FirmCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public FirmCommand(Connection connection)
            : base(connection)
        { }

        /// <summary>
        /// Gets the branch.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Branch.</returns>
        public Branch GetBranch(Guid id)
        {
            // Guid.Empty returns a blank Branch without a connection or a back-end call.
            if (id == Guid.Empty)
            {
                return new Branch();
            }
            ConveyanceLink.Core.Branches.Branch rpmBranch = null;
            lock (lockObj)
            {
                connection.Connect();
                // The branch is constructed directly from the ID inside the lock, after Connect,
                // rather than fetched through the factory.
                rpmBranch = new ConveyanceLink.Core.Branches.Branch(id);
            }
            return GetBranch(rpmBranch);
        }

        /// <summary>
        /// Gets the branch.
        /// </summary>
        /// <param name="rpmBranch">The RPM branch.</param>
        /// <returns>Branch.</returns>
        private Branch GetBranch(ConveyanceLink.Core.Branches.Branch rpmBranch)
        {
            Branch apiBranch = null;
            // Null becomes an empty Branch, so callers and the list never contain null.
            if (rpmBranch != null)
            {
                apiBranch = new Branch();
                apiBranch.LoadRPMStoredObject(rpmBranch, connection, false);
            }
            else
            {
                apiBranch = new Branch(); ;
            }
            return apiBranch;
        }

        /// <summary>
        /// Gets the branches.
        /// </summary>
        /// <returns>List&lt;Branch&gt;.</returns>
        public List<Branch> GetBranches()
        {
            List<Branch> feeStructures = new List<Branch>();
            BranchCollection rpmBranches = null;
            lock (lockObj)
            {
                connection.Connect();
                // Only connecting and fetching run under the lock; each branch is converted after
                // the lock is released.
                rpmBranches = BranchFactory.Default.GetCollection();
            }
            if (rpmBranches != null)
            {
                foreach (ConveyanceLink.Core.Branches.Branch rpmBranch in rpmBranches)
                {
                    feeStructures.Add(GetBranch(rpmBranch));
                }
            }
            return feeStructures;
        }
    }
}
