// Stands in for the RE7 API's record and collection classes (BBREAPI7 type library): each record's unique fields and
// the child collections it holds, kept in the database file as nested elements.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BBREAPI7
{
    public class CFund : DataObject
    {
        internal override int FieldOf(object unique_field) => (bbFUNDUniqueFields)unique_field == bbFUNDUniqueFields.fufFUND_ID ? (int)EfundFields.fund_fld_FUND_ID : (int)EfundFields.fund_fld_DESCRIPTION;
        public IBBDataObject Fields => this;
        public CAppeals Appeals => Child<CAppeals, CAppeal>("Appeals");
    }

    public class CAppeal : DataObject
    {
        internal override int IdField => 7;
        internal override int FieldOf(object unique_field) => (bbAppealUniqueFields)unique_field == bbAppealUniqueFields.aufAPPEAL_ID ? 1 : 5;
        public CFunds Funds => Child<CFunds, CFund>("Funds");
        public CPackages Packages => Child<CPackages, CPackage>("Packages");
    }

    public class CCampaign : DataObject
    {
        internal override int IdField => 7;
        internal override int FieldOf(object unique_field) => (bbCampaignUniqueFields)unique_field == bbCampaignUniqueFields.cufCAMPAIGN_ID ? 1 : 5;
    }

    public class CPackage : DataObject { }

    public class CRecord : DataObject
    {
        internal override int IdField => (int)ERECORDSFields.RECORDS_fld_ID;
        internal override int FieldOf(object unique_field) => (int)ERECORDSFields.RECORDS_fld_CONSTITUENT_ID;

        /// <summary>As the API does, a new record has a preferred address.</summary>
        public override void Init(IBBSessionContext context)
        {
            base.Init(context);
            Addresses.Add()[(int)ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED] = true;
        }
        public CConstitAddresses Addresses => Child<CConstitAddresses, CConstitAddress>("Addresses");
        public CConstitAddress PreferredAddress => Addresses.Cast<CConstitAddress>().FirstOrDefault(a => a[(int)ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED] == "-1");
        public CAliases Aliases => Child<CAliases, CAlias>("Aliases");
        public CConstitAppeals Appeals => Child<CConstitAppeals, CConstitAppeal>("Appeals");
        public CAttributes Attributes => Child<CAttributes, CAttribute>("Attributes");
        public CConstituentCodes ConstituentCodes => Child<CConstituentCodes, CConstituentCode>("ConstituentCodes");
        public CGifts Gifts => Child<CGifts, CGift>("Gifts");
        public CNotepads Notepads => Child<CNotepads, CNotepad>("Notepads");
        public CConstituentActions Actions => Child<CConstituentActions, CAction>("Actions");
        public CConstituentSolicitCodes SolicitCodes => Child<CConstituentSolicitCodes, CConstituentSolicitCode>("SolicitCodes");
        public CTributes Tributes => Child<CTributes, CTribute>("Tributes");
        public CRelations Relations => new CRelations(this);
    }

    public class CRelations
    {
        private readonly CRecord _record;
        internal CRelations(CRecord record) { _record = record; }
        public CAssignedSolicitors AssignedSolicitors() => _record.Child<CAssignedSolicitors, CAssignedSolicitor>("AssignedSolicitors");
    }

    public class CConstitAddress : DataObject
    {
        public CConstitAddressPhones Phones => Child<CConstitAddressPhones, CConstitAddressPhone>("Phones");
        public CAttributes Attributes => Child<CAttributes, CAttribute>("Attributes");
    }

    public class CAction : DataObject, IBBAction2
    {
        public CAttributes Attributes => Child<CAttributes, CAttribute>("Attributes");
        public CActionRemindees Remindees => Child<CActionRemindees, CActionRemindee>("Remindees");
        public IBBNotepadsAPI Notepads => Child<CNotepads, CNotepad>("Notepads");
    }

    public class CGift : DataObject
    {
        public CPledgePayer PledgePayer => new CPledgePayer(this);

        public CGiftSplits Splits => Child<CGiftSplits, CGiftSplit>("Splits");
        public CGiftSoftCredits SoftCredits => Child<CGiftSoftCredits, CGiftSoftCredit>("SoftCredits");
        public CGiftSolicitors Solicitors => Child<CGiftSolicitors, CGiftSolicitor>("Solicitors");
        public CGiftTributes Tributes => Child<CGiftTributes, CGiftTribute>("Tributes");
    }

    /// <summary>Applying a gift to a recurring gift records the payment on the recurring gift.</summary>
    public class CPledgePayer
    {
        private readonly CGift _gift;
        internal CPledgePayer(CGift gift) { _gift = gift; }
        public void ApplyToRecurringGift(ref CGift recurring_gift) => _gift.Row.SetAttributeValue("appliedTo", recurring_gift[(int)EGiftFields.GIFT_fld_ID]);
    }

    public class CAttribute : DataObject, IBBAttribute { }
    public class CNotepad : DataObject, IBBNotepad { }
    public class CGiftSolicitor : DataObject, IBBRecordSolicitor { }
    public class CActionRemindee : DataObject { }
    public class CAlias : DataObject { }
    public class CAssignedSolicitor : DataObject { }
    public class CBank : DataObject { }
    public class CBatchField : DataObject { }
    public class CConstitAddressPhone : DataObject { }
    public class CConstitAppeal : DataObject { }
    public class CConstituentCode : DataObject { }
    public class CConstituentSolicitCode : DataObject { }
    public class CFinancial2 : DataObject { }
    public class CGiftSoftCredit : DataObject { }
    public class CGiftSplit : DataObject { }
    public class CGiftTribute : DataObject { }
    public class CTribute : DataObject { }

    public class CActionRemindees : Collection<CActionRemindee> { }
    public class CAliases : Collection<CAlias> { }
    public class CAppeals : Collection<CAppeal> { }
    public class CAssignedSolicitors : Collection<CAssignedSolicitor> { }
    public class CAttributes : Collection<CAttribute>, IBBAttributesAPI { IBBAttribute IBBAttributesAPI.Add() => Add(); }
    public class CBanks : Collection<CBank> { }
    public class CBatchFields : Collection<CBatchField> { }
    public class CCampaigns : Collection<CCampaign> { }
    public class CConstitAddressPhones : Collection<CConstitAddressPhone> { }
    public class CConstitAddresses : Collection<CConstitAddress> { }
    public class CConstitAppeals : Collection<CConstitAppeal> { }
    public class CConstituentActions : Collection<CAction> { }
    public class CConstituentCodes : Collection<CConstituentCode> { }
    public class CConstituentSolicitCodes : Collection<CConstituentSolicitCode> { }
    /// <summary>The financial records of one constituent.</summary>
    public class CFinancials2 : Collection<CFinancial2>
    {
        public void Init(IBBSessionContext context, int constituent_record_id, TopViewFilter_Financial2 filter, object where_clause)
        {
            Init(context, filter, true);
            Filter = r => (int?)r.Attribute("f" + (int)EFINANCIAL2Fields.FINANCIAL2_fld_CONSTIT_ID) == constituent_record_id;
        }
    }
    public class CFunds : Collection<CFund> { }
    public class CGifts : Collection<CGift> { }
    public class CGiftSoftCredits : Collection<CGiftSoftCredit> { }
    public class CGiftSolicitors : Collection<CGiftSolicitor> { }
    public class CGiftSplits : Collection<CGiftSplit> { }
    public class CGiftTributes : Collection<CGiftTribute> { }
    public class CNotepads : Collection<CNotepad>, IBBNotepadsAPI { IBBNotepad IBBNotepadsAPI.Add() => Add(); }
    public class CPackages : Collection<CPackage> { }
    public class CRecords : Collection<CRecord> { }
    public class CTributes : Collection<CTribute> { }
}
