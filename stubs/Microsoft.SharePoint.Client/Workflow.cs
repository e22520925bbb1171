// Stands in for Microsoft.SharePoint.Client.Workflow and .WorkflowServices: a list's workflow associations and
// subscriptions as the stand-in site keeps them; starting one is recorded there.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client.Workflow
{
    public class WorkflowAssociation : ClientObject
    {
        internal WorkflowAssociation(ClientRuntimeContext context, JObject data) : base(context, data) { }
        public Guid Id => (Guid)P("Id");
        public string Name => (string)P("Name");
        public string Description => (string)P("Description");
        public bool Enabled => (bool)P("Enabled");
        public bool AllowManual => (bool)P("AllowManual");
        public string InstantiationUrl => (string)P("InstantiationUrl");
    }

    public class WorkflowAssociationCollection : ClientObjectCollection<WorkflowAssociation>
    {
        readonly string _web;
        readonly Guid _list;
        readonly JArray _associations;
        internal WorkflowAssociationCollection(ClientContext context, string web, Guid list) : base(context) { _web = web; _list = list; }
        internal WorkflowAssociationCollection(ClientContext context, JArray associations) : base(context) { _associations = associations ?? new JArray(); }
        protected override IEnumerable<WorkflowAssociation> FetchItems()
            => (_associations ?? Ctx.Call("GET", "workflows", Q("web", _web, "list", _list.ToString()))).Select(w => new WorkflowAssociation(Ctx, (JObject)w));
    }
}

namespace Microsoft.SharePoint.Client.WorkflowServices
{
    public class WorkflowSubscription : ClientObject
    {
        internal WorkflowSubscription(ClientRuntimeContext context, JObject data) : base(context, data) { }
        public Guid Id => (Guid)P("Id");
        public string Name => (string)P("Name");
    }

    public class WorkflowSubscriptionCollection : ClientObjectCollection<WorkflowSubscription>
    {
        readonly string _web;
        readonly Guid _list;
        internal WorkflowSubscriptionCollection(ClientContext context, string web, Guid list) : base(context) { _web = web; _list = list; }
        /// <summary>
        /// Subscriptions here read the same workflows route as WorkflowAssociationCollection.
        /// SharePoint keeps workflow subscriptions apart from the older workflow associations.
        /// </summary>
        protected override IEnumerable<WorkflowSubscription> FetchItems()
            => Ctx.Call("GET", "workflows", Q("web", _web, "list", _list.ToString())).Select(w => new WorkflowSubscription(Ctx, (JObject)w));
    }

    public class WorkflowSubscriptionService : ClientObject
    {
        readonly string _web;
        internal WorkflowSubscriptionService(ClientContext context, string web) : base(context, new JObject()) { _web = web; }
        public WorkflowSubscriptionCollection EnumerateSubscriptionsByList(Guid list_id) => new WorkflowSubscriptionCollection(Ctx, _web, list_id);
    }

    public class WorkflowInstanceService : ClientObject
    {
        readonly string _web;
        internal WorkflowInstanceService(ClientContext context, string web) : base(context, new JObject()) { _web = web; }
        /// <summary>
        /// Returns nothing here, whereas SharePoint's method returns a ClientResult&lt;Guid&gt;
        /// holding the new instance's id. Each payload value is also sent as its string form.
        /// </summary>
        public void StartWorkflowOnListItem(WorkflowSubscription subscription, int item_id, IDictionary<string, object> payload)
            => Ctx.Queue(() => Ctx.Call("POST", "startworkflow", Q("web", _web, "subscription", subscription.Id.ToString(), "item", item_id.ToString()),
                System.Text.Encoding.UTF8.GetBytes(new JObject(payload.Select(p => new JProperty(p.Key, p.Value?.ToString()))).ToString())));
    }

    public class WorkflowServicesManager
    {
        readonly ClientContext _context;
        readonly Web _web;
        public WorkflowServicesManager(ClientRuntimeContext context, Web web) { _context = (ClientContext)context; _web = web; }
        public WorkflowSubscriptionService GetWorkflowSubscriptionService() => new WorkflowSubscriptionService(_context, _web.ServerRelativeUrl);
        public WorkflowInstanceService GetWorkflowInstanceService() => new WorkflowInstanceService(_context, _web.ServerRelativeUrl);
    }
}
