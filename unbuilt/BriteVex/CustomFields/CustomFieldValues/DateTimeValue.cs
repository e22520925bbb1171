/*
 * Holds a custom field value that is a date and time, copied to and from the stored date-time
 * value. New instances start at SqlDateTime.MinValue instead of DateTime.MinValue.
 */
using System;
using System.Data.SqlTypes;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties.Values.DateAndTime;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class DateTimeValue : BaseValue
    {
        private DateTime FDateTime;

        public DateTimeValue()
            : base()
        {
            // SqlDateTime.MinValue is the earliest date a SQL Server datetime can hold, whereas
            // DateTime.MinValue falls before that range.
            SqlDateTime value = SqlDateTime.MinValue;
            this.FDateTime = value.Value;
        }

        public DateTime DateTime
        {
            get { return FDateTime; }
            set
            {
                if (value != FDateTime)
                {
                    FDateTime = value;

                    OnPropertyChanged("DateTime");
                }
            }
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(Value);
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            this.DateTime = ((Value)rpmObject).DateTime;
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);

            // The stored value is assigned only when it differs, so an unchanged date is not
            // written.
            if (((Value)rpmValue).DateTime != this.DateTime)
            {
                ((Value)rpmValue).DateTime = this.DateTime;
            }
        }

        /// <summary>
        /// The format follows the current culture.
        /// </summary>
        public override string ToString()
        {
            return this.DateTime.ToString();
        }
    }
}
