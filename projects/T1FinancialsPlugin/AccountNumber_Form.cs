using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.KFI;
using VelviNix.Financials.WebServices.F1Services;

namespace T1FinancialsPlugin
{
    /// <summary>
    /// Lets the user pick an account of the ledger that a ledger code has in a processing group.
    /// </summary>
    class AccountNumber_Form : ChooseFromList_Form
    {
        public AccountNumber_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "AccountNumber_Form";
        }

        /// <summary>
        /// Lists the ledger's accounts; on OK account_number is the picked one's number, else it stays as it was.
        /// </summary>
        public DialogResult ShowDialog(SettingStores store, Financials_Class financials, string ledger_code, string processing_group, ref string account_number)
        {
            financials.GetLedgerDetails(ledger_code, processing_group, out string ledger_name, out _);
            financials.GetLedgerAccounts(ledger_name, out LedgerAccount_Item[] accounts);

            string[] outputs = { nameof(LedgerAccount_Item.AccountNumber), nameof(LedgerAccount_Item.Description), nameof(LedgerAccount_Item.Status) };
            var result = this.ShowDialog(store, $"Select an account of ledger '{ledger_name}'", outputs, new[] { "Account Number", "Description", "Status" }, accounts, out LedgerAccount_Item selected);
            if (result == DialogResult.OK)
            {
                account_number = selected.AccountNumber;
            }
            return result;
        }
    }
}
