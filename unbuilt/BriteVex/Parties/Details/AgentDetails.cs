/*
 * Holds a party's agent identifier as a string that raises OnPropertyChanged only when the value
 * actually changes.
 */
using System;

namespace BriteVex.Parties.Details
{
    public class AgentDetails : BaseObject
    {
        #region Private class vars
        /// <summary>
        /// Empty rather than null on a new instance.
        /// </summary>
        private string FAgentID = String.Empty;

        #endregion

        #region public methods
        public string AgentID
        {
            get { return FAgentID; }
            set
            {
                if (value != FAgentID)
                {
                    FAgentID = value;
                    OnPropertyChanged("AgentID");
                }
            }
        }

        public AgentDetails()
        {
        }
        #endregion

    }
}
