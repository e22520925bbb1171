/*
 * Holds a solicitor's fee as two decimals, the VAT part and the total, both starting at zero and
 * each notifying on change.
 */
namespace BriteVex.Parties.Details
{
    public class SolicitorDetails : BaseObject
    {
        #region Private class vars
        /// <summary>
        /// Nothing here derives one fee from the other, so the VAT part and the total have to be
        /// set separately.
        /// </summary>
        private decimal FFeeVATPart = 0;
        private decimal FFeeTotal = 0;
        #endregion

        #region public methods
        public decimal FeeVATPart
        {
            get { return FFeeVATPart; }
            set
            {
                if (value != FFeeVATPart)
                {
                    FFeeVATPart = value;
                    OnPropertyChanged("FeeVATPart");
                }
            }
        }

        public decimal FeeTotal
        {
            get { return FFeeTotal; }
            set
            {
                if (value != FFeeTotal)
                {
                    FFeeTotal = value;
                    OnPropertyChanged("FeeTotal");
                }
            }
        }

        public SolicitorDetails()
        {
        }
        #endregion

    }
}
