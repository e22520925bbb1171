/*
 * Serializable row shape for a bank branch, with each property tied by a System.Data.Linq.Mapping
 * Column attribute to the column it is read from.
 */
using System;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    [Serializable()]
    internal class Bank
    {
        [Column(Name = "ID")]
        public int Id { get; set; }

        [Column(Name = "BANK")]
        public string BankName { get; set; }

        [Column(Name = "BRANCH_NAME")]
        public string BranchName { get; set; }

        [Column(Name = "CITY")]
        public string City { get; set; }

        [Column(Name = "POST_CODE")]
        public string PostCode { get; set; }

        [Column(Name = "SORT_CODE")]
        public string SortCode { get; set; }

        /// <summary>
        /// SortCode and SortCodeRaw map to separate columns and are not derived from each other
        /// here.
        /// </summary>
        [Column(Name = "SORT_CODE_RAW")]
        public string SortCodeRaw { get; set; }

        [Column(Name = "STATE")]
        public string State { get; set; }

        /// <summary>
        /// StreetAddress is filled from ADDRESS_BLOCK, so the property name and the column name
        /// differ.
        /// </summary>
        [Column(Name = "ADDRESS_BLOCK")]
        public string StreetAddress { get; set; }

        [Column(Name = "SUBURB")]
        public string Suburb { get; set; }
    }
}
