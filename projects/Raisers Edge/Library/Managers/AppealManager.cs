/*
 * Adds, finds, updates and removes the appeals linked to one constituent, working on an appeal
 * collection and the constituent wrapper passed in together. Add creates an appeal, stamps it with
 * the constituent's id and then writes the supplied fields, while Update writes fields only. Field
 * access goes through ConvertFieldEnum, which maps AppealFields onto the API's appeal fields and
 * throws for any value it doesn't list.
 */
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AppealManager : ManagerBase<CConstitAppeal, AppealOperationData, AppealFields>
    {
        /// <summary>
        /// Used only for its Id, which Add writes into each new appeal.
        /// </summary>
        private readonly Wrappers.Constituent _constituent;
        private readonly CConstitAppeals _appeals;

        public AppealManager(ILogger logger, RESession session, Wrappers.Constituent constituent, CConstitAppeals appeals) : base(logger, session)
        {
            _constituent = constituent;
            _appeals = appeals;
        }

        public override CConstitAppeal Add(AppealOperationData operation)
        {
            Logger.LogInformation("Adding appeal");
            var appeal = _appeals.Add();
            // The constituent id is set before the caller's fields. It has no AppealFields
            // counterpart, so the operation's field values can't overwrite it.
            appeal[ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_CONSTIT_ID] = _constituent.Id;
            UpdateFields(appeal, operation.FieldValues);
            return appeal;
        }

        public override void Delete(CConstitAppeal item)
        {
            Logger.LogInformation("Deleting appeal");
            _appeals.Remove(item);
        }

        public override CConstitAppeal Find(System.Collections.Generic.Dictionary<AppealFields, object> search_fields)
        {
            Logger.LogInformation("Searching for appeal");
            // Matching is left to FindMatchIn over every appeal in the collection.
            return FindMatchIn(_appeals.Cast<CConstitAppeal>(), search_fields);
        }

        public override void Update(CConstitAppeal item, AppealOperationData operation)
        {
            Logger.LogInformation("Updating appeal");
            UpdateFields(item, operation.FieldValues);
        }

        protected override object GetFieldValue(CConstitAppeal item, AppealFields field)
        {
            Logger.LogDebug($"Getting appeal field: Name='{field}'");
            return item[ConvertFieldEnum(field)];
        }

        protected override void SetFieldValue(CConstitAppeal item, AppealFields field, object value)
        {
            Logger.LogInformation($"Setting appeal field: Name='{field}' Value='{value}'");
            item[ConvertFieldEnum(field)] = value;
        }

        /// <summary>
        /// Ten connector names map onto appeal fields; AppealId and PackageId go to the appeal and
        /// package fields.
        /// </summary>
        private static ECONSTITUENT_APPEALSFields ConvertFieldEnum(AppealFields enum_value)
        {
            switch (enum_value)
            {
                case AppealFields.AppealId: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Appeal;
                case AppealFields.PackageId: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Package;
                case AppealFields.Date: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_DATE;
                case AppealFields.Response: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_Response;
                case AppealFields.TotalGiven: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_TotalGiven;
                case AppealFields.MarketingSegment: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_MarketingSegment;
                case AppealFields.MarketingSourceCode: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_MarketingSourceCode;
                case AppealFields.MailingId: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_MailingID;
                case AppealFields.FinderNumber: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_FinderNumber;
                case AppealFields.Comments: return ECONSTITUENT_APPEALSFields.CONSTITUENT_APPEALS_fld_COMMENTS;
            }
            throw new System.ComponentModel.InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(AppealFields));
        }
    }
}
