/*
 * Fills in one new temporary record of an open gift batch. Visible batch fields are looked up by
 * name, and the values given are written into them. The record's gift is then linked to the
 * constituent and optional financial record, and gets its splits, soft credits, solicitor credits
 * and tributes. If asked, the method finally checks for outstanding recurring gifts. A failure
 * removes the added record, so the records collection never keeps a half-filled entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using BBREAPI7;
using Eltelix.PIA.RE7.BatchData;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.RaisersEdge.Library.Utilities;

namespace PriraTor.Connectors.RaisersEdge.Library
{
    partial class RESession
    {
        /// <summary>
        /// Adds one record to the loaded batch: each named value goes to the visible batch field of that name, and
        /// the record's gift gets the constituent, the bank account, the splits, credits and tributes. Returns
        /// false with error_message set when a value names no field of the batch or the user cancels at the
        /// outstanding recurring gift prompt; the caller saves the records only on true.
        /// </summary>
        private bool AddGiftBatchRecord(CBatchAPI batch_api, CTempRecords records, Wrappers.Constituent constituent, Financial financial, NameValueCollection fields, IEnumerable<GiftSplit> gift_splits, IEnumerable<SoftCredit> soft_credits, IEnumerable<SolicitorCredit> solicitor_credits, IEnumerable<Tribute> tributes, bool check_for_outstanding_recurring_gifts, out string error_message)
        {
            error_message = null;

            // Hidden batch fields are dropped here, so a value aimed at a hidden field fails just
            // like a name the batch lacks.
            var batch_fields = ((CBatchFields)batch_api.BatchFields).Cast<CBatchField>()
                .Select(GiftBatchUtil.ReadBatchFieldInfo)
                .Where(field => !field.IsHidden)
                .ToList();

            _logger.LogInformation("Adding gift batch record");
            // The record is added before any value is set, which is why each failure path below
            // has to remove it again.
            CTempRecord record = records.Add();

            // For a key added more than once, the NameValueCollection indexer returns all its
            // values joined by commas, and that joined text is what gets written.
            foreach (string name in fields.AllKeys)
            {
                // Names match case-insensitively under the current culture; if two visible fields
                // share a name, the first wins.
                var batch_field = batch_fields.FirstOrDefault(field => string.Equals(field.FieldName, name, StringComparison.CurrentCultureIgnoreCase));
                if (batch_field == null)
                {
                    error_message = $"Gift batch has no field '{name}'";
                    // Any values already written for earlier names are discarded along with the
                    // record.
                    records.Remove(record);
                    return false;
                }

                _logger.LogInformation("Setting batch field '{0}' ({1}) = '{2}'", batch_field.FieldName, batch_field.FieldNumber, fields[name]);
                // The value is written by field number, not by name.
                record[batch_field.FieldNumber] = fields[name];
            }

            CGift gift = record.Gift;
            // The constituent is required because its Id is read without a null check; the
            // financial record is linked only when one is given.
            gift[EGiftFields.GIFT_fld_Constit_ID] = constituent.Id;
            if (financial != null)
                gift[EGiftFields.GIFT_fld_Financial_ID] = financial.Id;

            // Null split, credit and tribute collections are treated as empty.
            foreach (var gift_split in gift_splits ?? Enumerable.Empty<GiftSplit>())
            {
                CGiftSplit split = gift.Splits.Add();
                // A positive appeal record id takes priority; otherwise the appeal and package are
                // set from their ids.
                if (gift_split.AppealRecordId > 0)
                    GiftBatchUtil.SetAppealByRecordId(_logger, this, split, gift_split.AppealRecordId);
                else
                    GiftBatchUtil.SetAppealAndPackageById(_logger, this, split, gift_split.AppealId, gift_split.PackageId);
                // This check does not depend on the appeal branch above, so a positive package
                // record id is applied even after SetAppealAndPackageById.
                if (gift_split.PackageRecordId > 0)
                    GiftBatchUtil.SetAppealPackageByRecordId(_logger, this, split, gift_split.PackageRecordId);
                GiftBatchUtil.SetCampaignById(_logger, this, split, gift_split.CampaignId);
                if (gift_split.FundRecordId > 0)
                    GiftBatchUtil.SetFundByRecordId(_logger, this, split, gift_split.FundRecordId);
                else
                    GiftBatchUtil.SetFundById(_logger, this, split, gift_split.FundId);
                GiftBatchUtil.SetSplitGiftField(_logger, split, EGiftSplitFields.GIFTSPLIT_fld_Amount, "Amount", gift_split.Amount);
            }

            foreach (var soft_credit in soft_credits ?? Enumerable.Empty<SoftCredit>())
            {
                CGiftSoftCredit entry = gift.SoftCredits.Add();
                // The soft credit goes to the constituent identified by its record id, together
                // with its amount.
                SetSoftCreditProperty(EGiftSoftCreditFields.GIFTSOFTCREDIT_fld_Constit_ID, soft_credit.ConstituentRecordId, entry);
                SetSoftCreditProperty(EGiftSoftCreditFields.GIFTSOFTCREDIT_fld_Amount, soft_credit.Amount, entry);
            }

            foreach (var solicitor_credit in solicitor_credits ?? Enumerable.Empty<SolicitorCredit>())
            {
                IBBRecordSolicitor entry = gift.Solicitors.Add();
                SetSolicitorCreditProperty(ERecordSolicitorFields.RECORDSOLICITOR_fld_Solicitor_ID, solicitor_credit.SolicitorRecordId, entry);
                SetSolicitorCreditProperty(ERecordSolicitorFields.RECORDSOLICITOR_fld_Amount, solicitor_credit.Amount, entry);
            }

            foreach (var tribute in tributes ?? Enumerable.Empty<Tribute>())
            {
                CGiftTribute entry = gift.Tributes.Add();
                // The tribute id is written as text.
                SetTributeProperty(EGiftTributeFields.GIFTTRIBUTE_fld_Tribute_ID, tribute.TributeId.ToString(), entry);
                SetTributeProperty(EGiftTributeFields.GIFTTRIBUTE_fld_Tribute_Type, tribute.TributeType, entry);
                SetTributeProperty(EGiftTributeFields.GIFTTRIBUTE_fld_Acknowledge, tribute.Acknowledge, entry);
            }

            // Runs only once the gift is fully filled in. A cancel discards the whole record, and
            // casting DataObject throws if it is not a CRecord.
            if (check_for_outstanding_recurring_gifts)
            {
                CheckForOutstandingRecurringGift(gift, (CRecord)constituent.DataObject, out bool user_cancelled);
                if (user_cancelled)
                {
                    error_message = "Gift entry cancelled";
                    records.Remove(record);
                    return false;
                }
            }

            // On true the record stays in records for the caller to save.
            return true;
        }
    }
}
