/*
 * Holds a party's bank branch name and sort code, each a string that starts empty and raises
 * OnPropertyChanged with its own name when changed.
 */
using System;

namespace BriteVex.Parties.Details
{
    public class BankDetails : BaseObject
    {
        #region Private class vars
        private string FBranchName = String.Empty;
        /// <summary>
        /// Kept as free text; nothing in this class checks its format or length.
        /// </summary>
        private string FSortCode = String.Empty;
        #endregion

        #region public methods
        public string BranchName
        {
            get { return FBranchName; }
            set
            {
                if (value != FBranchName)
                {
                    FBranchName = value;
                    OnPropertyChanged("BranchName");
                }
            }
        }

        public string SortCode
        {
            get { return FSortCode; }
            set
            {
                if (value != FSortCode)
                {
                    FSortCode = value;
                    OnPropertyChanged("SortCode");
                }
            }
        }

        public BankDetails()
        {
        }
        #endregion

    }
}
