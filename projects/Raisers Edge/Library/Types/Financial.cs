/*
 * Serializable row shape for an account record, with each property tied by its Column attribute to
 * a source column.
 */
using System;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    [Serializable()]
    internal class Financial
    {
        [Column(Name = "ID")]
        public int Id { get; set; }

        /// <summary>
        /// BankId is read from BRANCH_ID and BankCode from BANKSTATENUMBER, so these property names
        /// do not match their columns.
        /// </summary>
        [Column(Name = "BRANCH_ID")]
        public int BankId { get; set; }

        [Column(Name = "ACCOUNT_NO")]
        public string AccountNumber { get; set; }

        [Column(Name = "ACCOUNT_NAME")]
        public string AccountName { get; set; }

        [Column(Name = "BANKSTATENUMBER")]
        public string BankCode { get; set; }

        [Column(Name = "CONSTIT_ID")]
        public int ConstituentId { get; set; }
    }
}
