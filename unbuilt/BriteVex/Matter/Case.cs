/*
 * Groups one or more matters for a client's primary contact, with an optional fee earner and
 * partner, and Save turns the group into a single stored job. Save validates the matters and the
 * contact and checks that the matters' property types form a valid joint set. It then builds a
 * Job.Builder with one property per matter, creates the job and hands each matter the UCRN of its
 * property. Finally it reloads the job, runs AfterCreated on each stored property and sends the
 * new-quote SMS, throwing if that fails.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.StoredObjectClasses.Named;
using ConveyanceLink.Core.CustomProperties.Values.PartyReference;
using ConveyanceLink.Core.CustomProperties.Values.FeeEarnerReference;
using ConveyanceLink.Core;

namespace BriteVex.Matter
{
    public class Case : BaseRPMObject
    {
        /// <summary>
        /// Contains one or more Matters.
        /// </summary>
        public List<Matter> Matters
        {
            get { return FMatters; }
        }
        /// <summary>
        /// Exposed only through a getter, so callers add matters to this list directly; Save needs
        /// at least one.
        /// </summary>
        private List<Matter> FMatters = new List<Matter>();

        /// <summary>
        /// The Contact of the Client.
        /// </summary>
        public ClientContact ClientContact
        {
            get { return this.FClientContact; }
            private set
            {
                if (value != this.FClientContact)
                {
                    this.FClientContact = value;
                }
            }
        }
        private ClientContact FClientContact;

        /// <summary>
        /// The Fee Earner handling this case.
        /// </summary>
        public FeeEarner FeeEarner
        {
            get { return this.FFeeEarner; }
            private set
            {
                if (value != this.FFeeEarner)
                {
                    this.FFeeEarner = value;
                }
            }
        }
        /// <summary>
        /// The constructor replaces this default with the fee earner passed in, which may be null;
        /// in that case Save leaves FeeEarnerID unset.
        /// </summary>
        private FeeEarner FFeeEarner = new FeeEarner();

        public Partner Partner
        {
            get { return this.FPartner; }
            private set
            {
                if (value != this.FPartner)
                {
                    this.FPartner = value;
                }
            }
        }
        private Partner FPartner = new Partner();

        internal Case(Client client, FeeEarner feeEarner, Partner partner)
            : base()
        {
            // Only the client's primary contact is kept. A null client throws here, and if
            // GetPrimaryContact returns null, Save later rejects the case.
            this.ClientContact = client.GetPrimaryContact();
            this.FeeEarner = feeEarner;
            this.Partner = partner;
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Job);
        }

        internal override void Save(ConveyanceLink.Core.Communications.Connection connection)
        {
            // Validation
            if (this.Matters.Count < 1)
            {
                throw new Exception("This case does not contain any matters.");
            }
            
            else if (this.ClientContact == null)
            {
                throw new Exception("Client cannot be null.");
            }            

            // Get the RPM PropertyType's
            List<ConveyanceLink.Core.PropertyType> properties = new List<PropertyType>();
            foreach (Matter matter in this.Matters)
            {
                // Each matter's type ID is resolved through PropertyTypeFactory, so the whole set
                // can be checked as a joint set below.
                properties.Add((ConveyanceLink.Core.PropertyType)ConveyanceLink.Core.PropertyTypeFactory.Static.GetInstance(matter.MatterType.ID));
            }

            // Validate joint matters.            
            {                                
                NorraTo.StringList sList = new NorraTo.StringList();                
                ConveyanceLink.Core.PropertyTypeFactory.Static.CheckIsValidJointSet(properties, sList);
                // CheckIsValidJointSet records problems in sList; any entry aborts the save before
                // anything is created, with all the messages joined into one exception text.
                if (sList.Count > 0)
                {
                    throw new Exception(sList.ToString(", ", ", and "));
                }
                                             
                // Create the container object
                BriteVex.Command.CaseCommand cc = new Command.CaseCommand(connection);
                {
                    Job.Builder job = new Job.Builder();
                    job.ClientID = this.ClientContact.ID;
                    if (this.FeeEarner != null)
                    {
                        job.FeeEarnerID = this.FeeEarner.ID;
                    }
                    if (this.Partner != null)
                    {
                        job.PartnerID = this.Partner.ID;
                    }
                    // Every job created here starts in the Quote status.
                    job.Status = PropertyStatus.Quote;
                    job.Properties = PropertyFactory.Static.GetEmptyJobPropertiesCollection();
                    
                    // Add the new RPM Property objects
                    ConveyanceLink.Core.Property rpmProp;
                    foreach (Matter mat in this.Matters)
                    {
                        // The case's contact is pushed onto each matter before it builds its
                        // property, so all properties share that contact.
                        mat.ClientContact = this.ClientContact;
                        rpmProp = mat.GetFilledRPMPropertyObject(connection);
                        // Properties are added in the same order as Matters, which the index loop
                        // after creation relies on.
                        job.Properties.Add(rpmProp);
                    }

                    // Save the Properties under a new Job
                    Guid jobID = ConveyanceLink.Core.JobFactory.Static.Create(job);
                    {
                        // Loop through our Matters and assign Ref's by calling SetUCRN and get UCRN                    
                        for (int i = 0; i <= this.Matters.Count - 1; i++)
                        {
                            Matter mat = this.Matters[i];
                            ConveyanceLink.Core.Property prop = job.Properties[i];
                            // Reads the UCRN from the builder's property at the same index as the
                            // matter, giving each matter the reference of its own property.
                            mat.SetUCRN(prop.UCRN);                            
                        }

                        // Retrieve stored Job and process RPM-specific functionality
                        ConveyanceLink.Core.Job storedJob = ConveyanceLink.Core.JobFactory.Static.GetInstance(jobID);
                        
                        foreach (ConveyanceLink.Core.Property cProp in storedJob.Properties)
                        {
                            // Runs on the properties of the job as reloaded by its ID, not on the
                            // builder's objects.
                            cProp.BaseType.AfterCreated(cProp);
                        }

                        // The job already exists at this point, so this exception leaves the
                        // created job and the matters' UCRNs in place.
                        if(!storedJob.SendNewQuoteSMSForQuoteProperties(true))
                        {
                            throw new Exception("The new quote SMS could not be sent");
                        }
                    }
                }
            }
        }
    }
}
