using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using PriraTor.Connectors.RaisersEdgeNxt.Shared;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// A custom KFI field provider that looks up gifts from the RE NXT web api.
    /// </summary>
    internal class GiftsLookup : IKfiBrowse
    {
        private const string GIFT_ID = "GiftId";
        private const string CONSTITUENT_ID = "ConstituentId";
        private const string LOOKUP_ID = "LookupId";
        private const string ORIGIN_SOURCE_ID = "OriginSourceId";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        private readonly Connector _connector;

        public GiftsLookup(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// This is where you define the connector settings that will be shown to the user.
        /// This adds the gift filter settings and the display/output value format settings.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="kfi_field_settings">The collection to add your custom settings to.</param>
        /// <returns>Indicates if your settings were successfully added or not.</returns>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddTextSetting(GIFT_ID, "Gift Id", "Lookup gift by record id, when specified other filters are ignored");

            kfi_field_settings.AddTextSetting(CONSTITUENT_ID, "Constituent Id", "Return gifts for constituent record id");

            kfi_field_settings.AddTextSetting(LOOKUP_ID, "Lookup Id", "Return gifts with matching lookup id");

            kfi_field_settings.AddTextSetting(ORIGIN_SOURCE_ID, "Origin Source Id", "Return gifts with matching PriraTor origin source id");

            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format",
                "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")", default, default,
                "{Id}");

            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format",
                "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")");

            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// This is called the user selects the browse icon/menu options in the PriraTor Application. 
        /// Browsing through a dialog is not supported by this provider.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="display_values">The collection of visible values to be populated from this browse operation</param>
        /// <param name="hidden_values">The collection of hidden values to be populated from this browse operation.</param>
        /// <returns>A result code indicating if the browse was successful or not.</returns>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
            List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is called when the user selects the browse menu button to browse connector settings,
        /// in which case 'SettingBrowsing' event is raised, or when updating the value drop-down list,
        /// in which case it's the 'Text' property that is browsed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var setting_id = e.CurrentSetting.Id;

                // Only the two format settings offer the property chooser. The filter settings are
                // plain text and need no browse.
                if (setting_id == DISPLAY_VALUE_FORMAT || setting_id == HIDDEN_VALUE_FORMAT)
                {
                    var reader = new GiftReader(e.Context.Logger);

                    var result = e.Context.GetService<IFormTools>().ShowChooseFromListForm("Gift Properties", string.Empty, reader.PropertyNames,
                        null, true, out IEnumerable<string> names, null, e.Context.OwnerWindowHandle);

                    if (result == ActionResult.Ok)
                    {
                        var text = names.Select(n => $"{{{n}}}");

                        // The chosen names are appended, not assigned, so the existing format text
                        // is kept. For example, "{Id}" plus the choices LookupId and Amount
                        // becomes "{Id}{LookupId} {Amount}", with no separator before the first
                        // new token.
                        e.NewValue += string.Join(" ", text);
                    }
                }
            }
            catch (Exception e_)
            {
                e.Context.Logger.LogWarning(e_, e_.ToString());
            }
        }

        /// <summary>
        /// This is called when the scanid RUNTIME ('scanid.exe') wants to know if it needs to mask off the field data
        /// when in debug high security operating mode. This means that field data containing identifying information
        /// will be removed from all logs, but the metadata xml will have created fields named hidden_{field_name}
        /// which will contain the hidden data for import to external systems.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="returns_hidden_data">Set to true if an output value format is specified.</param>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is reported whenever an output format is set. That keeps this answer
            // consistent with GetFieldValues, which fills hidden_values from the same format.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.Ok;
        }

        /// <summary>
        /// This is called by the PriraTor RUNTIME ('scanid.exe') to determine what type of value the provider
        /// is retrieving, so that the runtime knows if the field needs to be treated as text/numeric or a date.
        /// </summary>
        /// <param name="context">This SDK context instance</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that relate to the kfi field that is being browsed</param>
        /// <param name="field_type">The type of item that we are looking up.</param>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Ok;
        }

        /// <summary>
        /// This is called by the PriraTor RUNTIME ('scanid.exe') to get the available values for the KFI field so that the list
        /// can be automatically populated without the operator needing to click the browse/lookup button.
        /// Typically this method is used to populate the 'List of Values' property on the image export field.
        /// </summary>
        /// <param name="context">The context for this operation</param>
        /// <param name="connection_settings">The connection settings for this connector</param>
        /// <param name="kfi_field_settings">The settings that are specifically related to this KFI field</param>
        /// <param name="display_values">A collection of display values to be populated in this method</param>
        /// <param name="hidden_values">A collection of hidden values to be populated in this method if there are any</param>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values,
            List<string> hidden_values)
        {
            try
            {
                var gift_id = context.ReplacePlaceholders(kfi_field_settings[GIFT_ID].Value);
                     
                var constituent_id = context.ReplacePlaceholders(kfi_field_settings[CONSTITUENT_ID].Value);
                var lookup_id = context.ReplacePlaceholders(kfi_field_settings[LOOKUP_ID].Value);
                var origin_source_id = context.ReplacePlaceholders(kfi_field_settings[ORIGIN_SOURCE_ID].Value);
                
                // The format strings are not passed through placeholder replacement, so their
                // brace tokens are left for KfiBrowseValueBuilder to resolve against gift
                // properties.
                var display_format = kfi_field_settings[DISPLAY_VALUE_FORMAT].Value;
                var hidden_format = kfi_field_settings[HIDDEN_VALUE_FORMAT].Value;

                var factory = new ApiClientFactory(context, _connector, connection_settings);

                IList<Gift> gift_list = null;

                using (var client = factory.CreateGiftClient())
                {
                    // A record id takes precedence over every other filter, and lookup id and
                    // origin source id apply only to the constituent lookup. With neither a gift
                    // id nor a constituent id set, the lookup fails.
                    if (!string.IsNullOrEmpty(gift_id))
                    {
                        context.Logger.LogInformation("Getting gift by record id " + gift_id);

                        var gift = GetGiftByRecord(context.Logger, client, gift_id);

                        // A single-record lookup still produces a list, so both branches share the
                        // same population path below.
                        gift_list = new [] { gift };
                    }
                    else if (!string.IsNullOrEmpty(constituent_id))
                    {
                        context.Logger.LogInformation("Looking up gifts for constituent id " + constituent_id);

                        gift_list = LookupConstituentGifts(context.Logger, client, constituent_id, lookup_id, origin_source_id);
                    }
                    else
                    {
                        const string ERROR_MESSAGE = "A valid Gift ID or Constituent ID is required to lookup gifts";

                        context.Logger.LogWarning(ERROR_MESSAGE);
                        context.LogUserErrorMessage(ERROR_MESSAGE);

                        return ActionResult.Error;
                    }
                }

                // The outputs are cleared only after the lookup has succeeded. On an early error
                // return, both lists keep their previous contents.
                display_values.Clear();
                hidden_values.Clear();

                var populator = new KfiBrowseValueBuilder(true, display_format, hidden_format);

                var reader = new GiftReader(context.Logger);

                populator.PopulateValues(reader, gift_list, display_values, hidden_values);

                return ActionResult.Ok;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage(e.Message);

                return ActionResult.Error;
            }
        }

        private static Gift GetGiftByRecord(ILogger logger, GiftClient gift_client, string gift_id)
        {
            // Together with the log call in GetFieldValues, this line writes the record-id message
            // twice per lookup.
            logger.LogInformation("Getting gift by record id " + gift_id);

            var gift = Task.Run(() => gift_client.GiftGetAsync(gift_id)).GetAwaiter().GetResult();

            return gift;
        }

        private static IList<Gift> LookupConstituentGifts(ILogger logger, GiftClient gift_client,
            string constituent_id, string lookup_id, string origin_source_id)
        {
            // This is a lazy sequence, so pages are fetched only as the filter or ToArray below
            // enumerates it.
            var gift_list = EnumerateConstituentGifts(logger, gift_client, constituent_id);

            // maybe apply filters - filtering client-side, only at gift list level because applying filters at server
            // side is super slow and we don't want to have to get all gifts for each constituent, the api seems to
            // slow down massively as you go through results - presumably quite a lot of db querying logic server-side
            // that makes it unusable for filtering in large data sets for our purposes

            if (!string.IsNullOrEmpty(lookup_id) || !string.IsNullOrEmpty(origin_source_id))
            {
                logger.LogInformation("Filtering results: LookupId='{0}' OriginSourceId='{1}'", lookup_id, origin_source_id);

                return gift_list.Where(gift =>
                {
                    if (!string.IsNullOrEmpty(lookup_id) && !GiftHasLookupId(logger, gift, lookup_id))
                    {
                        return false;
                    }

                    // The origin is checked only after the lookup id passes, so the per-gift fetch
                    // is skipped for gifts already rejected. Origin matching re-fetches each gift
                    // by id, which costs one extra request per candidate, and the matched result
                    // is that full record.
                    if (!string.IsNullOrEmpty(origin_source_id))
                    {
                        gift = Task.Run(() => gift_client.GiftGetAsync(gift.Id)).GetAwaiter().GetResult();

                        if (!GiftHasOriginSourceId(logger, gift, origin_source_id))
                        {
                            return false;
                        }
                    }

                    return true;
                }).ToArray();
            }

            return gift_list.ToArray();
        }

        private static IEnumerable<Gift> EnumerateConstituentGifts(ILogger logger, GiftClient gift_client, string constituent_id)
        {
            // Pages are requested 50 at a time from this constituent's gift list, with the
            // VirtualCollection supplying offset and limit. For example, the third page asks for
            // offset 100 and limit 50.
            var virtualCollection = new VirtualCollection<Gift>(async (offset, limit) =>
            {
                var listResult = await gift_client.GiftlistAsync(null, null, null, constituent_id, null, null, limit, offset);

                logger.LogInformation($"Lookup returned {listResult.Value.Count} results");

                return listResult;
            }, 50);

            foreach (var gift in virtualCollection)
            {
                yield return gift;
            }
        }

        private static bool GiftHasLookupId(ILogger logger, Gift gift, string lookup_id)
        {
            // The comparison uses the current culture and ignores case, so matching can vary with
            // the machine's culture settings.
            if (string.Equals(gift.LookupId, lookup_id, StringComparison.CurrentCultureIgnoreCase))
            {
                logger.LogInformation("Gift {0} has matching lookup id '{1}'", gift.Id, lookup_id);

                return true;
            }

            logger.LogDebug("Ignoring gift {0} - lookup id does not match", gift.Id);

            return false;
        }

        private static bool GiftHasOriginSourceId(ILogger logger, Gift gift, string source_id)
        {
            // A gift with no origin JSON can never match an origin source id.
            if (string.IsNullOrEmpty(gift.Origin))
            {
                return false;
            }

            try
            {
                logger.LogDebug("Gift {0} origin JSON = {1}", gift.Id, gift.Origin);

                // Both the origin name "PriraTor" and the source id must match. A gift from
                // another origin with the same source id is rejected.
                var origin = GiftOrigin.FromJson(gift.Origin);

                if (string.Equals(origin.Name, "PriraTor", StringComparison.CurrentCultureIgnoreCase) &&
                    string.Equals(origin.SourceId, source_id, StringComparison.CurrentCultureIgnoreCase))
                {
                    logger.LogInformation("Gift {0} has matching origin name and source id '{1}'", gift.Id, source_id);

                    return true;
                }

                logger.LogDebug("Ignoring gift {0} - source id does not match", gift.Id);

                return false;
            }
            catch (Exception e)
            {
                logger.LogWarning(e, e.ToString());

                return false;
            }
        }
    }
}
