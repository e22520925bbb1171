/*
 * Defines the five kinds of object the EWA browse window can show and gathers them into a set,
 * used to state which kinds the user may select and to test membership.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System.Linq;

namespace PriraTor.Connectors.Ewa.UI
{
    public class BrowseTypes : BrowseObjectDefinitions
    {
        public static readonly BrowseObjectDefinition ROOT = new BrowseObjectDefinition("Root");
        public static readonly BrowseObjectDefinition DFA_PAGE = new BrowseObjectDefinition("DFA Page");
        public static readonly BrowseObjectDefinition RIA_PAGE = new BrowseObjectDefinition("RIA Page");
        public static readonly BrowseObjectDefinition QUEUE_TYPE = new BrowseObjectDefinition("Queue Type");
        public static readonly BrowseObjectDefinition QUEUE = new BrowseObjectDefinition("Queue");

        /// <summary>
        /// With no arguments the set gets all five definitions, so an empty argument list means
        /// every kind is permitted.
        /// </summary>
        public BrowseTypes(params BrowseObjectDefinition[] args) : base(args)
        { 
            if (!args.Any())
            {
                Add(ROOT);
                Add(DFA_PAGE);
                Add(RIA_PAGE);
                Add(QUEUE_TYPE);
                Add(QUEUE);
            }
        }
    }
}
