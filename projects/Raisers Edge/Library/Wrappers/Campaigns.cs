/*
 * Loads campaigns from a Raiser's Edge COM collection into a read-only list of Campaign wrappers,
 * and keeps that COM collection alive until disposal. LoadAll creates the collection from a class
 * ID and initialises it with the session context and a filter. It then sorts the collection by
 * campaign ID, wraps each item with the same session, and passes both the list and the collection
 * to the private constructor. Dispose disposes each wrapper and then closes the collection, while
 * the finalizer only closes the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class Campaigns : System.Collections.ObjectModel.ReadOnlyCollection<Campaign>, IDisposable
    {
        private readonly ILogger _logger;
        private readonly BBREAPI7.CCampaigns _dataObject;
        private bool _isDisposed = false;

        /// <summary>
        /// The COM collection is stored so Dispose can call CloseDown on it; the wrapper list
        /// becomes the read-only contents.
        /// </summary>
        private Campaigns(ILogger logger, ref BBREAPI7.CCampaigns data_object, IList<Campaign> campaigns) : base(campaigns)
        {
            _logger = logger;
            _dataObject = data_object;            
        }
        
        public static Campaigns LoadAll(ILogger logger, RESession session, bool active_only, bool read_only)
        {
            BBREAPI7.CCampaigns campaigns = null;

            try
            {
                // With active_only true, the filter shows campaigns the user can update or that
                // are active; otherwise it shows every campaign the user can see.
                var filter = active_only ? BBREAPI7.TopViewFilter_Campaign.TopViewFilter_Campaign_ShowICanUpdateOrActive : BBREAPI7.TopViewFilter_Campaign.TopViewFilter_Campaign_CampaignsICanSee;
                logger.LogInformation($"Initialising CCampaigns: Filter={filter} ReadOnly={read_only}");
                campaigns = (BBREAPI7.CCampaigns) Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("72427FA1-33B0-11D2-BCA2-00E0290E1347")));
                BBREAPI7.IBBSessionContext sessionContext = session.SessionContext;
                campaigns.Init(ref sessionContext, filter, read_only, "");

                logger.LogDebug("Sorting campaigns by Campaign ID ascending");
                // Sort settings are applied before the Cast below enumerates the collection.
                campaigns.SortField = BBREAPI7.ECAMPAIGNFields.CAMPAIGN_fld_CampaignID;
                campaigns.SortOrder = BBREAPI7.bbSortOrders.Ascending;

                logger.LogDebug("Converting items to Campaign type");
                // ToList enumerates at once, so every wrapper exists before the constructor runs.
                var wrappedCampaigns = campaigns.Cast<BBREAPI7.CCampaign>().Select(campaign => new Campaign(session, campaign)).ToList();

                return new Campaigns(logger, ref campaigns, wrappedCampaigns);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                // If the failure happened after the COM object was created, it is closed here
                // before the exception is rethrown.
                if (campaigns != null)
                {
                    logger.LogInformation("Disposing CAppeals");
                    campaigns.CloseDown();
                }
                throw;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // Child wrappers are disposed only on the explicit Dispose path, not from the
                // finalizer.
                if (disposing)
                {
                    foreach (var campaign in this)
                    {
                        campaign.Dispose();
                    }
                }

                _dataObject?.CloseDown();

                _isDisposed = true;
            }
        }

        ~Campaigns()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }
    }
}
