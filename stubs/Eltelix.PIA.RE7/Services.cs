// Stands in for the RE7 API's service objects: REServices (also the utility code interface) and the servers it
// creates, read from the session's database file. The forms, search screen and record finder are Windows dialogs
// of the API: here they can't be shown and say so.
using System;
using System.Linq;
using System.Xml.Linq;

namespace BBREAPI7
{
    public interface IBBUtilityCode
    {
        bool FundUseShortDesc();
        bool AppealUseShortDesc();
        bool CampaignUseShortDesc();
        void GetFundID(string description, bool flag1, bool flag2, ref object fund_id);
        void GetAppealID(string description, bool flag1, bool flag2, ref object appeal_id);
        void GetCampaignID(string description, bool flag1, bool flag2, ref object campaign_id);
        int GetPackageID(int appeal_record_id, string package_id, bool flag1, bool flag2);
        string GetPackageDescription(int package_record_id, bool short_description);
        int GetAppealForPackage(int package_record_id);
    }

    public class REServices : IBBUtilityCode, IBBDisposable
    {
        private SessionContext _context;

        private XElement Root => _context.Store.Root;

        public void Init(ref IBBSessionContext context) => _context = (SessionContext)context;

        public void Init(IBBSessionContext context) => Init(ref context);

        public dynamic CreateServiceObject(bbServiceObjects service)
        {
            switch (service)
            {
                case bbServiceObjects.bbsoAttributeTypeServer: return new CAttributeTypeServer();
                case bbServiceObjects.bbsoCodeTablesServer: return new CCodeTablesServer();
                case bbServiceObjects.bbsoRecordFinder: return new RecordFinder();
                default: return new SearchScreen();
            }
        }

        /// <summary>The logged-in user's preference: the field of that number on the user's row.</summary>
        public string GetUserPref(EUSERFields field) => (string)Root.Elements("user").First(u => (int)u.Attribute("id") == _context.CurrentUserID).Attribute("f" + (int)field);

        private bool Option(string name) => (string)Root.Attribute(name) == "-1";

        public bool FundUseShortDesc() => Option("FundUseShortDesc");
        public bool AppealUseShortDesc() => Option("AppealUseShortDesc");
        public bool CampaignUseShortDesc() => Option("CampaignUseShortDesc");

        private string Lookup(string table, int match_field, string value, int result_field) =>
            (string)Root.Elements(table).FirstOrDefault(r => string.Equals((string)r.Attribute("f" + match_field), value, StringComparison.CurrentCultureIgnoreCase))?.Attribute("f" + result_field);

        public void GetFundID(string description, bool flag1, bool flag2, ref object fund_id) => fund_id = Lookup("Fund", (int)EfundFields.fund_fld_DESCRIPTION, description, (int)EfundFields.fund_fld_FUND_ID);
        public void GetAppealID(string description, bool flag1, bool flag2, ref object appeal_id) => appeal_id = Lookup("Appeal", 5, description, 1);
        public void GetCampaignID(string description, bool flag1, bool flag2, ref object campaign_id) => campaign_id = Lookup("Campaign", 5, description, 1);

        private XElement Package(int record_id) => Root.Descendants("Package").First(p => (int?)p.Attribute("id") == record_id);

        public int GetPackageID(int appeal_record_id, string package_id, bool flag1, bool flag2) =>
            (int)Root.Elements("Appeal").First(a => (int?)a.Attribute("id") == appeal_record_id).Descendants("Package")
                .First(p => string.Equals((string)p.Attribute("f" + (int)EPackageFields.Package_fld_Package_ID), package_id, StringComparison.CurrentCultureIgnoreCase)).Attribute("id");

        public string GetPackageDescription(int package_record_id, bool short_description) =>
            (string)Package(package_record_id).Attribute("f" + (int)(short_description ? EPackageFields.Package_fld_Package_ID : EPackageFields.Package_fld_DESCRIPTION));

        public int GetAppealForPackage(int package_record_id) => (int)Package(package_record_id).Ancestors("Appeal").First().Attribute("id");

        public void CloseDown() => _context = null;
    }

    public class CAttributeTypeServer
    {
        private SessionContext _context;

        public void Init(ref IBBSessionContext context) => _context = (SessionContext)context;

        public void Init(IBBSessionContext context) => Init(ref context);

        private XElement Type(Func<XElement, bool> match) => _context.Store.Root.Elements("AttributeType").FirstOrDefault(match);

        public string GetAttributeTypeDescription(int attribute_type_id) => (string)Type(t => (int)t.Attribute("id") == attribute_type_id)?.Attribute("description");

        /// <summary>
        /// The record_type argument is ignored in this stub, so the description is matched against
        /// every attribute type and the first match wins, whereas the RE7 API looks the description
        /// up among the attribute types of that record type.
        /// </summary>
        public int GetAttributeTypeID(string description, bbAttributeRecordTypes record_type) => (int?)Type(t => string.Equals((string)t.Attribute("description"), description, StringComparison.CurrentCultureIgnoreCase))?.Attribute("id") ?? 0;
    }

    public class CCodeTablesServer : IBBDisposable
    {
        public void Init(ref IBBSessionContext context) { }
        public void CloseDown() { }
    }

    /// <summary>A code table's entries: the rows of the table of that number.</summary>
    public class CTableEntries : Collection<CTableEntry>
    {
        public void Init(IBBSessionContext context, int table_number)
        {
            Context = (SessionContext)context;
            Owner = Context.Store.Root.Elements("CodeTable").FirstOrDefault(t => (int)t.Attribute("number") == table_number) ?? new XElement("CodeTable", new XAttribute("number", table_number));
            if (Owner.Parent == null)
                Context.Store.Root.Add(Owner);
        }
    }

    public class CTableEntry : DataObject
    {
        internal override string Table => "Entry";

        public void Init(IBBSessionContext context, bool read_only) => Init(context);

        public string Description
        {
            get => (string)Row.Attribute("description");
            set => Row.SetAttributeValue("description", value);
        }

        /// <summary>Setting the table number puts the new entry into that code table.</summary>
        public ECodeTableNumbers TableNumber
        {
            get => (ECodeTableNumbers)(int)Row.Parent.Attribute("number");
            set
            {
                var entries = new CTableEntries();
                entries.Init(Context, (int)value);
                Owner = entries.Owner;
            }
        }
    }

    public class CConstituentForm : IBBDisposable
    {
        public void Init(IBBSessionContext context) { }
        public IBBDataObject ConstituentObject { get; set; }
        public void set_ConstituentObject(ref IBBDataObject constituent) => ConstituentObject = constituent;
        public bool ShowFormOKCancel(ref object parent_window) => throw new NotSupportedException("The RE7 constituent form is a Windows dialog and can't be shown here");
        public void CloseDown() { }
    }

    public interface IBBSearchScreen : IBBDisposable
    {
        void Init(IBBSessionContext context);
        void ClearSearchTypes();
        bool this[bbSearchTypes type] { set; }
        void AddSearchType(bbSearchTypes type);
        void ShowSearchForm();
        bbSearchScreenOption SelectedOption { get; }
        object SelectedDataObject { get; }
    }

    internal class SearchScreen : IBBSearchScreen
    {
        public void Init(IBBSessionContext context) { }
        public void ClearSearchTypes() { }
        public bool this[bbSearchTypes type] { set { } }
        public void AddSearchType(bbSearchTypes type) { }
        public void ShowSearchForm() => throw new NotSupportedException("The RE7 search screen is a Windows dialog and can't be shown here");
        /// <summary>
        /// This stub always reports the search as cancelled with no selected record, whereas the
        /// RE7 search screen reports the option the user chose and the record they picked.
        /// </summary>
        public bbSearchScreenOption SelectedOption => bbSearchScreenOption.SRCH_FRM_CANCELLED;
        public object SelectedDataObject => null;
        public void CloseDown() { }
    }

    public interface IBBRecordFinder : IBBDisposable
    {
        void Init(IBBSessionContext context);
        bool AllowAddNew { get; set; }
        bool ForceSearchForEmptyString { get; set; }
        bool ForceSearchForSingleRecord { get; set; }
        bool IncludeNonConstituent { get; set; }
        bool PromptIfNoMatch { get; set; }
        void Search(string query);
        bbSearchScreenOption SelectedOption { get; }
        string ConstituentID { get; }
    }

    internal class RecordFinder : IBBRecordFinder
    {
        public void Init(IBBSessionContext context) { }
        public bool AllowAddNew { get; set; }
        public bool ForceSearchForEmptyString { get; set; }
        public bool ForceSearchForSingleRecord { get; set; }
        public bool IncludeNonConstituent { get; set; }
        public bool PromptIfNoMatch { get; set; }
        public void Search(string query) => throw new NotSupportedException("The RE7 record finder is a Windows dialog and can't be shown here");
        /// <summary>
        /// This stub always reports a cancelled search and a null constituent ID, whereas the RE7
        /// record finder returns the user's choice and the ID of the record found.
        /// </summary>
        public bbSearchScreenOption SelectedOption => bbSearchScreenOption.SRCH_FRM_CANCELLED;
        public string ConstituentID => null;
        public void CloseDown() { }
    }

    public class CGiftAppealPrompt { }
    public interface _IBBMatchingGift { }
}
