/*
 * Copies the id, name and description of a client-side workflow association into a plain object
 * with read-only properties.
 */
using System;
using Microsoft.SharePoint.Client.Workflow;

namespace PriraTor.Connectors.SharePoint2013.Library.Workflow
{
    public class SPWorkflowAssociation
    {
        /// <summary>
        /// The properties are read straight off the association, so they must already be loaded on
        /// it.
        /// </summary>
        public SPWorkflowAssociation(WorkflowAssociation workflow_association)
        {
            Id = workflow_association.Id;
            Name = workflow_association.Name;
            Description = workflow_association.Description;
        }

        public Guid Id { get; }
        public string Name { get; }
        public string Description { get; }
    }
}
