/*
 * Converts a list of saved index searches to compact JSON and back. Null stands for both "no
 * value" and "failed", and each failure is logged as a warning instead of being thrown.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    internal static class SavedIndexSearchSerialiser
    {
        /// <summary>
        /// A null list returns null without serialising; a serialisation error is logged and also
        /// returns null.
        /// </summary>
        public static string SerialiseOrNull(ILogger logger, List<SavedIndexSearch> value)
        {
            try
            {
                if (value != null)
                {
                    return JsonConvert.SerializeObject(value, Formatting.None);
                }
            }
            catch (Exception e)
            {
                logger.LogWarning(e, e.ToString());
            }

            return null;
        }

        /// <summary>
        /// A null or empty string returns null without parsing, and malformed JSON is logged and
        /// returns null, so callers cannot tell "nothing saved" from "invalid data".
        /// </summary>
        public static List<SavedIndexSearch> DeserialiseOrNull(ILogger logger, string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    return JsonConvert.DeserializeObject<List<SavedIndexSearch>>(value);
                }
            }
            catch (Exception e)
            {
                logger.LogWarning(e, e.ToString());
            }

            return null;
        }
    }
}
