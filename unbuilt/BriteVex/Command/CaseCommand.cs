using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using ConveyanceLink.Core.Client;
using BriteVex.Client;
using BriteVex.CustomFields;
using BriteVex.Matter;
using BriteVex.Matter.MatterDetails;

namespace BriteVex.Command
{

    /// <summary>
    /// Class CaseCommand
    /// </summary>
    public class CaseCommand : CommandBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="CaseCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public CaseCommand(Connection connection) : base(connection)
        { }

        /// <summary>
        /// Gets the type of the matter.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>MatterType.</returns>
        public MatterType GetMatterType(Guid id)
        {
            // An empty ID short-circuits to a blank MatterType and does no back-end lookup, so
            // callers never receive null here.
            if (id == Guid.Empty)
            {
                return new MatterType();
            }
            // The lookup takes the shared lock itself; the conversion below runs outside it.
            PropertyType rpmPropertyType = GetRPMPropertyTypeByID(id);
            return GetMatterType(rpmPropertyType);
        }

        /// <summary>
        /// Gets the type of the matter.
        /// </summary>
        /// <param name="rpmPropertyType">Type of the RPM property.</param>
        /// <returns>MatterType.</returns>
        private MatterType GetMatterType(PropertyType rpmPropertyType)
        {
            // A missing property type still yields a blank MatterType rather than null, so list
            // builders can add the result unconditionally.
            MatterType apiMatterType = null;
            if (rpmPropertyType != null)
            {
                apiMatterType = new MatterType();
                apiMatterType.LoadRPMObject(rpmPropertyType, connection);
            }
            else
            {
                apiMatterType = new MatterType();
            }
            return apiMatterType;
        }

        /// <summary>
        /// Gets the matter types.
        /// </summary>
        /// <returns>List&lt;MatterType&gt;.</returns>
        public List<MatterType> GetMatterTypes()
        {
            List<MatterType> matterTypes = new List<MatterType>();
            ReadOnlyPropertyTypeCollection rpmPropertyTypes = null;
            // Only the connect and the factory read are held under the lock; converting each item
            // happens after it is released, so other commands are not blocked for the whole loop.
            lock (lockObj)
            {
                connection.Connect();
                rpmPropertyTypes = PropertyTypeFactory.Static.GetPropertyTypes();
            }
            if (rpmPropertyTypes != null)
            {
                foreach (PropertyType rpmPropertyType in rpmPropertyTypes)
                {
                    matterTypes.Add(GetMatterType(rpmPropertyType));
                }
            }
            return matterTypes;
        }

        /// <summary>
        /// Gets the matter types that can be joined with.
        /// </summary>
        /// <param name="MatterType">Type of the matter.</param>
        /// <returns>List&lt;MatterType&gt;.</returns>
        public List<MatterType> GetMatterTypesThatCanBeJoinedWith(MatterType MatterType)
        {
            List<MatterType> matterTypes = new List<MatterType>();

            // Like the other lookups, this calls connection.Connect before reading.
            lock (lockObj)
            {
                connection.Connect();
                // An ID the back end does not know returns an empty list.
                PropertyType rpmPropType = PropertyTypeFactory.Static.GetInstance(MatterType.ID);
                if (rpmPropType == null)
                {
                    return matterTypes;
                }

                List<PropertyType> jointRpmPropTypes = rpmPropType.GetPropertyTypesWhichCanBeJoinedWith(false);

                foreach (PropertyType rpmPT in jointRpmPropTypes)
                {
                    // Each joined type is fetched again by ID through GetMatterType, which takes
                    // the same lock object while it is already held; this works because C#
                    // monitors are re-entrant on the same thread.
                    matterTypes.Add(GetMatterType(rpmPT.ID));
                }
            }

            return matterTypes;
        }

        /// <summary>
        /// Gets the new matter.
        /// </summary>
        /// <param name="matterType">Type of the matter.</param>
        /// <param name="branch">The branch.</param>
        /// <param name="feeStructure">The fee structure.</param>
        /// <returns>Matter.</returns>
        public Matter.Matter GetNewMatter(MatterType matterType, Branch branch, FeeStructure feeStructure)
        {
            // Only builds an unsaved matter in memory; nothing reaches the back end until the
            // owning case is saved.
            return new Matter.Matter(matterType, branch, feeStructure, connection);
        }

        /// <summary>
        /// Gets the new case.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="feeEarner">The fee earner.</param>
        /// <param name="partner">The partner.</param>
        /// <returns>Case.</returns>
        public Case GetNewCase(Client.Client client, FeeEarner feeEarner, Partner partner)
        {
            return new Case(client, feeEarner, partner);
        }

        /// <summary>
        /// Creates the new case.
        /// </summary>
        /// <param name="newCase">The new case.</param>
        public void CreateNewCase(Case newCase)
        {
            // Creating and saving both go through Case.Save; the two methods differ only in name.
            newCase.Save(connection);
        }

        /// <summary>
        /// Saves the case.
        /// </summary>
        /// <param name="Case">The case.</param>
        public void SaveCase(Case Case)
        {
            Case.Save(connection);
        }



        /// <summary>
        /// Gets the RPM property.
        /// </summary>
        /// <param name="uprn">The uprn.</param>
        /// <returns>Property.</returns>
        internal Property GetRPMProperty(string uprn)
        {
            Property rpmmatter = null;
            // The connect and the read share one lock so no other command can use the connection
            // between them.
            lock (lockObj)
            {
                connection.Connect();
                rpmmatter = PropertyFactory.Static.GetInstanceByUpr(uprn);
            }
            return rpmmatter;
        }

        /// <summary>
        /// Gets the RPM property.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Property.</returns>
        internal Property GetRPMProperty(Guid id)
        {
            Property rpmmatter = null;
            lock (lockObj)
            {
                connection.Connect();
                rpmmatter = PropertyFactory.Static.GetInstance(id);
            }
            return rpmmatter;
        }

        /// <summary>
        /// Gets the RPM property type by ID.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>PropertyType.</returns>
        internal PropertyType GetRPMPropertyTypeByID(Guid id)
        {
            PropertyType rpmmatterType = null;
            lock (lockObj)
            {
                connection.Connect();
                rpmmatterType = PropertyTypeFactory.Static.GetInstance(id);
            }
            return rpmmatterType;
        }

        /// <summary>
        /// Gets the RPM property other party.
        /// </summary>
        /// <param name="rpmOrganisationId">The RPM organisation id.</param>
        /// <param name="rpmRelationshipId">The RPM relationship id.</param>
        /// <returns>Property.OtherParty.</returns>
        internal Property.OtherParty GetRPMPropertyOtherParty(Guid rpmOrganisationId, Guid rpmRelationshipId)
        {
            // Any exception while building the other party is swallowed, so callers must treat
            // null as "not found or failed".
            Property.OtherParty otherPartyReps = null;
            lock (lockObj)
            {
                try
                {
                    otherPartyReps = new Property.OtherParty(rpmOrganisationId, rpmRelationshipId);
                }
                catch (Exception)
                {
                }
            }
            return otherPartyReps;
        }

        /// <summary>
        /// Gets the type of the matter type details.
        /// </summary>
        /// <param name="matterType">Type of the matter.</param>
        /// <returns>BaseDetails.</returns>
        internal BaseDetails GetMatterTypeDetails(MatterType matterType)
        {
            PropertyType rpmPropertyType = GetRPMPropertyTypeByID(matterType.ID);

            BaseDetails apiMatterDetail = null;

            // Returns null, not an empty object, when the matter type is unknown, unlike
            // GetMatterType.
            if (rpmPropertyType == null)
            {
                return null;
            }
            // The detail class is chosen by the runtime type of the base type definition; a type
            // with no entry in APIMatterDetails throws KeyNotFoundException.
            Type matterTypeDetailObj = BaseDetails.APIMatterDetails[rpmPropertyType.BaseTypeDefinition.GetType()];
            // The chosen detail type needs a public parameterless constructor for
            // Activator.CreateInstance.
            apiMatterDetail = (BaseDetails)Activator.CreateInstance(matterTypeDetailObj);
            return apiMatterDetail;
        }

        /// <summary>
        /// Gets the matters lookup.
        /// </summary>
        /// <returns>Dictionary&lt;System.Guid, System.String&gt;.</returns>
        public Dictionary<Guid, string> GetMattersLookup()
        {
            Dictionary<Guid, string> matters = new Dictionary<Guid, string>();

            // Read without the shared lock or a Connect call, unlike the other back-end reads.
            ReadOnlyPropertyCollection rpmpros = PropertyFactory.Static.GetAllProperties();
            foreach (ConveyanceLink.Core.Property rpmpro in rpmpros)
            {
                // Dictionary.Add throws if two properties share an ID.
                matters.Add(rpmpro.ID, rpmpro.UPRN);
            }
            return matters;
        }


    }
}
