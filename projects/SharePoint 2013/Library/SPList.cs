/*
 * Copies the id, title, description and root folder name of a client object model List into a
 * plain object at construction; these List properties must already be loaded or reading them
 * throws.
 */
using System;
using Microsoft.SharePoint.Client;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public class SPList
    {
        public SPList(List list_node) 
        {
            this.Id = list_node.Id;
            this.Title = list_node.Title;
            this.Description = list_node.Description;
            // Fixed at 1 for every list; no value is read from the List.
            this.Version = 1;
            this.RootFolder = list_node.RootFolder.Name;
        }

        public Guid Id { get; private set; }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public int Version { get; private set; }

        public string RootFolder { get; private set; }

        public override string ToString()
        {
            return "List: " + Title;
        }
    }
}
