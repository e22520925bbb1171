/*
 * Maps back-end fee structure types to BriteVex FeeStructure objects. A single structure is built
 * from its ID after connecting under lockObj, and the list comes from
 * FeeStructureTypeFactory.Default.GetCollection. Both paths convert through the private overload,
 * which returns an empty FeeStructure for null.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core.Users.Fees.Structure;

namespace BriteVex.Command
{
    /// <summary>
    /// Class FeeCommand.
    /// </summary>
    public class FeeCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeeCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public FeeCommand(Connection connection)
            : base(connection)
        { }

        /// <summary>
        /// Gets the fee structure.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>FeeStructure.</returns>
        public FeeStructure GetFeeStructure(Guid id)
        {
            // Guid.Empty returns a blank FeeStructure without touching the back end.
            if (id == Guid.Empty)
            {
                return new FeeStructure();
            }
            FeeStructureType rpmFeeStructure = null;
            lock (lockObj)
            {
                connection.Connect();
                // The back-end object is constructed directly from the ID, not looked up through
                // the factory, and construction happens inside the lock after Connect.
                rpmFeeStructure = new FeeStructureType(id);
            }
            return GetFeeStructure(rpmFeeStructure);
        }

        /// <summary>
        /// Gets the fee structure.
        /// </summary>
        /// <param name="rpmFeeStructure">The RPM fee structure.</param>
        /// <returns>FeeStructure.</returns>
        private FeeStructure GetFeeStructure(FeeStructureType rpmFeeStructure)
        {
            FeeStructure apiFeeStructure = null;
            // A null input yields an empty FeeStructure, so callers never get null.
            if (rpmFeeStructure != null)
            {
                apiFeeStructure = new FeeStructure();
                apiFeeStructure.LoadRPMStoredObject(rpmFeeStructure, connection, false);
            }
            else
            {
                apiFeeStructure = new FeeStructure(); ;
            }
            return apiFeeStructure;
        }

        /// <summary>
        /// Gets the fee structures.
        /// </summary>
        /// <returns>List&lt;FeeStructure&gt;.</returns>
        public List<FeeStructure> GetFeeStructures()
        {
            List<FeeStructure> feeStructures = new List<FeeStructure>();
            FeeStructureTypeCollection rpmFeeStructures = null;
            lock (lockObj)
            {
                connection.Connect();
                // Only the fetch is locked; each item is converted after the lock is released.
                rpmFeeStructures = FeeStructureTypeFactory.Default.GetCollection();
            }
            if (rpmFeeStructures != null)
            {
                foreach (FeeStructureType rpmFeeStructure in rpmFeeStructures)
                {
                    feeStructures.Add(GetFeeStructure(rpmFeeStructure));
                }
            }
            return feeStructures;
        }

        
    }
}
