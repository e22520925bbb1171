/*
 * Holds the server URL, API key and page id an EWA connection needs, and builds or completes them
 * from action settings or an action field set. The MergeFrom overloads fill only properties that
 * are still empty, so values already set win over incoming ones. The static From overloads build a
 * fresh instance with ServerUrl and ApiKey only. Every conversion swallows exceptions: From then
 * returns null, and MergeFrom returns the instance with whatever it filled before the failure.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.Ewa.Library
{
    public class ConnectionParamsBase
    {
        #region Constants

        /// <summary>
        /// Keys used to index both ISettings and IFieldSet.Fields.
        /// </summary>
        internal const string SERVER_URL = "ServerUrl";
        internal const string API_KEY = "ApiKey";
        internal const string PAGE_ID = "PageId";

        #endregion

        #region Properties
        
        public string ServerUrl { get; set; }
        public string ApiKey { get; set; }
        public string PageId { get; set; }

        #endregion Properties

        #region Conversion Functions

        /// <summary>
        /// Compares all three properties with ordinal string equality; the non-short-circuit &amp;
        /// evaluates every comparison, and the leading true does not change the result.
        /// connection_info must not be null, since its properties are read directly.
        /// </summary>
        public virtual bool EqualTo(ConnectionParamsBase connection_info)
        {
            bool equal = true;
            return equal &
            ServerUrl == connection_info.ServerUrl &
            ApiKey == connection_info.ApiKey &
            PageId == connection_info.PageId;
        }

        public virtual T MergeFrom<T>(ISettings action_settings) where T : ConnectionParamsBase
        {
            try
            {
                if (string.IsNullOrEmpty(ServerUrl) && !string.IsNullOrEmpty(action_settings[SERVER_URL].Value))
                {
                    ServerUrl = action_settings[SERVER_URL].Value;
                }

                if (string.IsNullOrEmpty(ApiKey) && !string.IsNullOrEmpty(action_settings[API_KEY].Value))
                {
                    ApiKey = action_settings[API_KEY].Value;
                }

                if (string.IsNullOrEmpty(PageId) && !string.IsNullOrEmpty(action_settings[PAGE_ID].Value))
                {
                    PageId = action_settings[PAGE_ID].Value;
                }
            }
            catch { }  // fail silently if we can't convert for any reason

            return this as T;
        }

        /// <summary>
        /// Same rule as the settings overload, but a field marked ignored is skipped, and only
        /// ServerUrl and ApiKey are merged; PageId is left as it is.
        /// </summary>
        public virtual T MergeFrom<T>(IFieldSet action_field_set) where T : ConnectionParamsBase
        {
            try
            {
                if (string.IsNullOrEmpty(ServerUrl) && !action_field_set.Fields[SERVER_URL].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[SERVER_URL].Value))
                {
                    ServerUrl = action_field_set.Fields[SERVER_URL].Value;
                }

                if (string.IsNullOrEmpty(ApiKey) && !action_field_set.Fields[API_KEY].IsIgnored && !string.IsNullOrEmpty(action_field_set.Fields[API_KEY].Value))
                {
                    ApiKey = action_field_set.Fields[API_KEY].Value;
                }
            }
            catch { }  // fail silently if we can't convert for any reason

            return this as T;
        }

        #endregion Conversion Functions

        /// <summary>
        /// PageId is not required; a null or empty ServerUrl or ApiKey makes the parameters
        /// invalid.
        /// </summary>
        public static bool IsValid(ConnectionParamsBase conn_params)
        {
            if (conn_params == null)
            {
                return false;
            }

            return !string.IsNullOrEmpty(conn_params.ServerUrl) && !string.IsNullOrEmpty(conn_params.ApiKey);
        }

        /// <summary>
        /// PageId stays null, and a failing lookup yields null rather than an exception, so callers
        /// must check the result.
        /// </summary>
        public static ConnectionParamsBase From(ISettings action_settings)
        {
            try
            {
                return new ConnectionParamsBase()
                {
                    ServerUrl = action_settings[SERVER_URL].Value,
                    ApiKey = action_settings[API_KEY].Value,
                };
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Ignored fields become null, which IsValid then rejects.
        /// </summary>
        public static ConnectionParamsBase From(IFieldSet action_field_set)
        {
            try
            {
                return new ConnectionParamsBase()
                {
                    ServerUrl = !action_field_set.Fields[SERVER_URL].IsIgnored ? action_field_set.Fields[SERVER_URL].Value : null,
                    ApiKey = !action_field_set.Fields[API_KEY].IsIgnored ? action_field_set.Fields[API_KEY].Value : null
                };
            }
            catch
            {}

            return null;
        }
    }
}
