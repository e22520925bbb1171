/*
 * Two connection-parameter classes that extend ConnectionParamsBase with action-specific values,
 * one with a campaign moniker and notification address, the other with queue, queue type and stage
 * monikers. Each can be built new from an ISettings collection or an IFieldSet through From, or
 * filled in on an existing instance through MergeFrom, and compared with EqualTo. MergeFrom copies
 * an action-specific value only when the instance lacks one, so values already present take
 * precedence over incoming settings. Every entry point swallows exceptions: From then returns
 * null, while MergeFrom returns the instance as filled so far.
 */
using PriraTor.Connectors.Sdk.Core.Decorated;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Client.Http;

namespace PriraTor.Connectors.Ewa.Library
{
    /// <summary>
    /// Connection parameters that add a campaign moniker and a notification address to the common
    /// server URL, API key and page id held by the base class.
    /// </summary>
    public class ConnectionParamsDfa : ConnectionParamsBase
    {
        /// <summary>
        /// Keys under which the action-specific values are looked up, used the same way in
        /// ISettings and in IFieldSet.Fields.
        /// </summary>
        internal const string CAMPAIGN_ID = "CampaignId";
        internal const string NOTIFICATION_ADDRESS = "NotificationAddress";

        /// <summary>
        /// Compared and merged by its Id alone, so a moniker whose Id is null counts as unset just
        /// as a null moniker does.
        /// </summary>
        public ItemMoniker CampaignId { get; set; }

        public string NotificationAddress { get; set; }

        /// <summary>
        /// The null-conditional Id access makes a null moniker equal to a moniker with a null Id,
        /// and string == is ordinal and case-sensitive, so null and "" addresses differ.
        /// </summary>
        public bool EqualTo(ConnectionParamsDfa connection_info)
        {
            return  base.EqualTo(connection_info) &&
                    CampaignId?.Id == connection_info.CampaignId?.Id &&
                    NotificationAddress == connection_info.NotificationAddress;
        }

        /// <summary>
        /// Common settings go through the generic MergeFrom first, then each action-specific value
        /// is copied only if this instance has none and the setting is non-empty. Example: with
        /// CampaignId Id "A" already set and the setting holding "B", "A" is kept. If a lookup
        /// throws, later values stay unmerged.
        /// </summary>
        public ConnectionParamsDfa MergeFrom(ISettings action_settings)
        {
            // NOTE: Ignore any exception
            try
            {
                // Merge common settings
                this.MergeFrom<ConnectionParamsDfa>(action_settings);

                // Merge campaign id setting
                if (CampaignId?.Id == null && !string.IsNullOrEmpty(action_settings[CAMPAIGN_ID].Value))
                    CampaignId = ItemMoniker.DeserialiseOrNull(action_settings[CAMPAIGN_ID].Value);

                // Merge notification address setting
                if (string.IsNullOrEmpty(NotificationAddress) && !string.IsNullOrEmpty(action_settings[NOTIFICATION_ADDRESS].Value))
                    NotificationAddress = action_settings[NOTIFICATION_ADDRESS].Value;
            }
            catch
            {
            }
            // The same instance comes back for chaining, whether or not an exception was
            // swallowed.
            return this;
        }

        /// <summary>
        /// Same fill-only rules as the ISettings overload, plus a field marked IsIgnored is never
        /// copied even when it holds a value.
        /// </summary>
        public ConnectionParamsDfa MergeFrom(IFieldSet action_field_set)
        {
            // NOTE: Ignore any exception
            try
            {
                // Merge common settings
                this.MergeFrom<ConnectionParamsDfa>(action_field_set);

                // Merge campaign id setting
                if (CampaignId?.Id == null && !action_field_set.Fields[CAMPAIGN_ID].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[CAMPAIGN_ID].Value))
                    CampaignId = ItemMoniker.DeserialiseOrNull(action_field_set.Fields[CAMPAIGN_ID].Value);

                // Merge notification address setting
                if (string.IsNullOrEmpty(NotificationAddress) && !action_field_set.Fields[NOTIFICATION_ADDRESS].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[NOTIFICATION_ADDRESS].Value))
                    NotificationAddress = action_field_set.Fields[NOTIFICATION_ADDRESS].Value;
            }
            catch
            {
            }
            return this;
        }

        /// <summary>
        /// Unlike MergeFrom, values are taken without an emptiness check, so an empty setting
        /// becomes an empty string rather than null, and the campaign value is deserialised
        /// whatever its content.
        /// </summary>
        public static ConnectionParamsDfa From(ISettings action_settings)
        {
            // NOTE: Ignore any exception
            try
            {
                // Common keys come from the base class, so both classes read server URL, API key
                // and page id in the same way.
                return new ConnectionParamsDfa
                {
                    // Retrieved from common settings
                    ServerUrl           = action_settings[SERVER_URL].Value,
                    ApiKey              = action_settings[API_KEY].Value,
                    PageId              = action_settings[PAGE_ID].Value,

                    // Retrieved from action specific settings
                    CampaignId          = ItemMoniker.DeserialiseOrNull(action_settings[CAMPAIGN_ID].Value),
                    NotificationAddress = action_settings[NOTIFICATION_ADDRESS].Value
                };
            }
            catch
            {
                // Any failing lookup or deserialisation discards the whole object, so callers get
                // either a complete instance or null and must check for null.
                return null;
            }
        }

        /// <summary>
        /// Each ignored field maps to null; a field that is not ignored is taken as is, even when
        /// empty.
        /// </summary>
        public static ConnectionParamsDfa From(IFieldSet action_field_set)
        {
            // NOTE: Ignore any exception
            try
            {
                return new ConnectionParamsDfa
                {
                    // Retrieved from common settings
                    ServerUrl           = !action_field_set.Fields[SERVER_URL      ].IsIgnored ? action_field_set.Fields[SERVER_URL      ].Value : null,
                    ApiKey              = !action_field_set.Fields[API_KEY         ].IsIgnored ? action_field_set.Fields[API_KEY         ].Value : null,
                    PageId              = !action_field_set.Fields[PAGE_ID         ].IsIgnored ? action_field_set.Fields[PAGE_ID         ].Value : null,

                    // Retrieved from action specific settings
                    CampaignId          = !action_field_set.Fields[CAMPAIGN_ID     ].IsIgnored ? ItemMoniker.DeserialiseOrNull(action_field_set.Fields[CAMPAIGN_ID].Value) : null,
                    NotificationAddress = !action_field_set.Fields[NOTIFICATION_ADDRESS].IsIgnored ? action_field_set.Fields[NOTIFICATION_ADDRESS].Value : null
                };
            }
            catch
            {
                // As with the ISettings overload, a failure yields null rather than a partly built
                // instance.
                return null;
            }
        }
    }

    /// <summary>
    /// Connection parameters that add queue, queue type and stage monikers to the common base
    /// values.
    /// </summary>
    public class ConnectionParamsRia : ConnectionParamsBase
    {
        internal const string QUEUE_ID = "QueueId";
        internal const string QUEUE_TYPE_ID = "QueueTypeId";
        internal const string STAGE_ID = "StageId";

        public ItemMoniker QueueId { get; set; }

        public ItemMoniker QueueTypeId { get; set; }

        public ItemMoniker StageId { get; set; }

        /// <summary>
        /// All three monikers must match by Id; a null moniker and one with a null Id compare
        /// equal.
        /// </summary>
        public bool EqualTo(ConnectionParamsRia connection_info)
        {
            return  base.EqualTo(connection_info) &&
                    QueueId?.Id == connection_info.QueueId?.Id &&
                    QueueTypeId?.Id == connection_info.QueueTypeId?.Id &&
                    StageId?.Id == connection_info.StageId?.Id;
        }

        /// <summary>
        /// The three monikers are merged one after another, each independently under the fill-only
        /// rule; an exception while reading QueueTypeId leaves StageId unmerged while QueueId keeps
        /// whatever was merged.
        /// </summary>
        public ConnectionParamsRia MergeFrom(ISettings action_settings)
        {
            // NOTE: Ignore any exception
            try
            {
                // Merge common settings
                this.MergeFrom<ConnectionParamsRia>(action_settings);

                // Merge queue id setting
                if (QueueId?.Id == null && !string.IsNullOrEmpty(action_settings[QUEUE_ID].Value))
                    QueueId = ItemMoniker.DeserialiseOrNull(action_settings[QUEUE_ID].Value);

                // Merge queue type id setting
                if (QueueTypeId?.Id == null && !string.IsNullOrEmpty(action_settings[QUEUE_TYPE_ID].Value))
                    QueueTypeId = ItemMoniker.DeserialiseOrNull(action_settings[QUEUE_TYPE_ID].Value);

                // Merge stage id setting
                if (StageId?.Id == null && !string.IsNullOrEmpty(action_settings[STAGE_ID].Value))
                    StageId = ItemMoniker.DeserialiseOrNull(action_settings[STAGE_ID].Value);
            }
            catch
            {
            }
            // Returned for chaining even after a swallowed exception.
            return this;
        }

        /// <summary>
        /// IsIgnored fields are skipped in addition to the fill-only and non-empty checks, so a set
        /// moniker survives any incoming field.
        /// </summary>
        public ConnectionParamsRia MergeFrom(IFieldSet action_field_set)
        {
            // NOTE: Ignore any exception
            try
            {
                // Merge common settings
                this.MergeFrom<ConnectionParamsRia>(action_field_set);

                // Merge queue id setting
                if (QueueId?.Id == null && !action_field_set.Fields[QUEUE_ID].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[QUEUE_ID].Value))
                    QueueId = ItemMoniker.DeserialiseOrNull(action_field_set.Fields[QUEUE_ID].Value);

                // Merge queue type id setting
                if (QueueTypeId?.Id == null && !action_field_set.Fields[QUEUE_TYPE_ID].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[QUEUE_TYPE_ID].Value))
                    QueueTypeId = ItemMoniker.DeserialiseOrNull(action_field_set.Fields[QUEUE_TYPE_ID].Value);

                // Merge stage id setting
                if (StageId?.Id == null && !action_field_set.Fields[STAGE_ID].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[STAGE_ID].Value))
                    StageId = ItemMoniker.DeserialiseOrNull(action_field_set.Fields[STAGE_ID].Value);
            }
            catch
            {
            }
            return this;
        }

        /// <summary>
        /// Every moniker is deserialised straight from its raw setting with no emptiness check, in
        /// contrast to MergeFrom.
        /// </summary>
        public static ConnectionParamsRia From(ISettings action_settings)
        {
            // NOTE: Ignore any exception
            try
            {
                return new ConnectionParamsRia
                {
                    // Retrieved from common settings
                    ServerUrl   = action_settings[SERVER_URL    ].Value,
                    ApiKey      = action_settings[API_KEY       ].Value,
                    PageId      = action_settings[PAGE_ID       ].Value,

                    // Retrieved from action specific settings
                    QueueId     = ItemMoniker.DeserialiseOrNull(action_settings[QUEUE_ID        ].Value),
                    QueueTypeId = ItemMoniker.DeserialiseOrNull(action_settings[QUEUE_TYPE_ID   ].Value),
                    StageId     = ItemMoniker.DeserialiseOrNull(action_settings[STAGE_ID        ].Value)
                };
            }
            catch
            {
                // A failure on any key or moniker discards the whole object and yields null.
                return null;
            }
        }

        /// <summary>
        /// Ignored fields map to null; otherwise the raw field value is passed to DeserialiseOrNull
        /// even when empty.
        /// </summary>
        public static ConnectionParamsRia From(IFieldSet action_field_set)
        {
            // NOTE: Ignore any exception
            try
            {
                return new ConnectionParamsRia
                {
                    // Retrieved from common settings
                    ServerUrl   = !action_field_set.Fields[SERVER_URL       ].IsIgnored ? action_field_set.Fields[SERVER_URL    ].Value : null,
                    ApiKey      = !action_field_set.Fields[API_KEY          ].IsIgnored ? action_field_set.Fields[API_KEY       ].Value : null,
                    PageId      = !action_field_set.Fields[PAGE_ID          ].IsIgnored ? action_field_set.Fields[PAGE_ID       ].Value : null,

                    // Retrieved from action specific settings
                    QueueId     = !action_field_set.Fields[QUEUE_ID         ].IsIgnored ? ItemMoniker.DeserialiseOrNull(action_field_set.Fields[QUEUE_ID        ].Value) : null,
                    QueueTypeId = !action_field_set.Fields[QUEUE_TYPE_ID    ].IsIgnored ? ItemMoniker.DeserialiseOrNull(action_field_set.Fields[QUEUE_TYPE_ID   ].Value) : null,
                    StageId     = !action_field_set.Fields[STAGE_ID         ].IsIgnored ? ItemMoniker.DeserialiseOrNull(action_field_set.Fields[STAGE_ID        ].Value) : null
                };
            }
            catch
            {
                // Callers must handle null here, as with the other From overloads.
                return null;
            }
        }
    }
}
