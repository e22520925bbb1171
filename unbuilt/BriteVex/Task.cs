/*
 * Holds a task's fields with change notification and fills them from a stored
 * ConveyanceLink.Core.Task. Each setter stores a value and raises OnPropertyChanged only when it
 * differs from the current field; the three date setters also drop the time of day and lift
 * anything before SqlDateTime.MinValue up to that minimum. LoadRPMStoredObject loads the shared
 * base fields first, then copies the task fields through these setters, so loading can raise
 * change notifications. Last, it looks up the category name while holding the shared
 * BaseObject.lockObj.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;

namespace BriteVex
{
    /// <summary>
    /// Gives a task a description, target and completion dates, flags for online visibility and a
    /// category name.
    /// </summary>
    public class Task : BaseRPMObject
    {
        public string Description
        {
            get
            {
                return FDescription;
            }
            set
            {
                if (value != FDescription)
                {
                    FDescription = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Only the date part is kept, so two values on the same day count as equal and raise no
        /// notification.
        /// </summary>
        public DateTime TargetDate
        {
            get
            {
                return FTargetDate;
            }
            set
            {
                // Set the date to a clean date if invalid, otherwise RPM chokes.
                if (FTargetDate != value.Date)
                {
                    // Anything before 1 January 1753, such as DateTime.MinValue, is stored as that
                    // minimum. The check above compares the unclamped date, so setting year 1 when
                    // the minimum is already stored still reassigns it and raises TargetDate.
                    if (value.Date < SqlDateTime.MinValue.Value.Date)
                    {
                        FTargetDate = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FTargetDate = value.Date;
                    }

                    OnPropertyChanged("TargetDate");
                }
            }
        }

        public bool IsRequired
        {
            get
            {
                return FIsRequired;
            }
            set
            {
                if (value != FIsRequired)
                {
                    FIsRequired = value;
                    OnPropertyChanged("IsRequired");
                }
            }
        }

        public bool IsCompleted
        {
            get
            {
                return FIsCompleted;
            }
            set
            {
                if (value != FIsCompleted)
                {
                    FIsCompleted = value;
                    OnPropertyChanged("IsCompleted");
                }
            }
        }

        /// <summary>
        /// DateCompleted is filled from the stored task's DateFinish and follows the same clamping
        /// as TargetDate.
        /// </summary>
        public DateTime DateCompleted
        {
            get
            {
                return FDateCompleted;
            }
            set
            {
                // Set the date to a clean date if invalid, otherwise RPM chokes.
                if (FDateCompleted != value.Date)
                {
                    if (value.Date < SqlDateTime.MinValue.Value.Date)
                    {
                        FDateCompleted = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateCompleted = value.Date;
                    }

                    OnPropertyChanged("DateCompleted");
                }
            }
        }

        /// <summary>
        /// The stored task's DateUpdated loses its time of day here, because the setter keeps only
        /// value.Date.
        /// </summary>
        public DateTime DateUpdated
        {
            get
            {
                return FDateUpdated;
            }
            set
            {
                // Set the date to a clean date if invalid, otherwise RPM chokes.
                if (FDateUpdated != value.Date)
                {
                    if (value.Date < SqlDateTime.MinValue.Value.Date)
                    {
                        FDateUpdated = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateUpdated = value.Date;
                    }

                    OnPropertyChanged("DateUpdated");
                }
            }
        }

        /// <summary>
        /// Holds a user's display name rather than the stored identifier; LoadRPMStoredObject
        /// resolves it.
        /// </summary>
        public string UpdatedBy
        {
            get
            {
                return FUpdatedBy;
            }
            set
            {
                if (value != FUpdatedBy)
                {
                    FUpdatedBy = value;
                    OnPropertyChanged("UpdatedBy");
                }
            }
        }

        public bool ShowToClientOnline
        {
            get
            {
                return FShowToClientOnline;
            }
            set
            {
                if (value != FShowToClientOnline)
                {
                    FShowToClientOnline = value;
                    OnPropertyChanged("ShowToClientOnline");
                }
            }
        }

        public bool ShowToAgentOnline
        {
            get
            {
                return FShowToAgentOnline;
            }
            set
            {
                if (value != FShowToAgentOnline)
                {
                    FShowToAgentOnline = value;
                    OnPropertyChanged("ShowToAgentOnline");
                }
            }
        }

        /// <summary>
        /// Holds the category's name, not its identifier. It stays empty until LoadRPMStoredObject
        /// resolves a category.
        /// </summary>
        public string Category
        {
            get
            {
                return FCategory;
            }
            set
            {
                if (value != FCategory)
                {
                    FCategory = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        public bool PreActivation
        {
            get
            {
                return FPreActivation;
            }
            set
            {
                if (value != FPreActivation)
                {
                    FPreActivation = value;
                    OnPropertyChanged("PreActivation");
                }
            }
        }
        
        /// <summary>
        /// The string and date fields get their starting values in the constructor. The bool fields
        /// start false.
        /// </summary>
        private string FDescription;
        private DateTime FTargetDate;
        private bool FIsRequired;
        private bool FIsCompleted;
        private DateTime FDateCompleted;
        private DateTime FDateUpdated;
        private string FUpdatedBy;
        private bool FShowToClientOnline;
        private bool FShowToAgentOnline;
        private string FCategory;
        private bool FPreActivation;

        /// <summary>
        /// Fields are assigned directly rather than through the setters, so a new Task raises no
        /// notifications. Each date starts at the SQL minimum, and each string starts empty rather
        /// than null.
        /// </summary>
        public Task()
        {
            FDescription = string.Empty;
            FTargetDate = SqlDateTime.MinValue.Value.Date;
            FDateCompleted = SqlDateTime.MinValue.Value.Date;
            FDateUpdated = SqlDateTime.MinValue.Value.Date;
            FUpdatedBy = string.Empty;
            FCategory = string.Empty;
        }

        /// <summary>
        /// Gets the RPM internal object type of the object.
        /// </summary>
        /// <returns>Returns the the type of the RPM internal object type.</returns>
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Task);
        }

        /// <summary>
        /// Loads this instance from a LorrotraPM Task object.
        /// </summary>
        /// <param name="rpmObject">The LorrotraPM Task object to load from.</param>
        /// <param name="connection">Connection data.</param>
        /// <param name="ignoreCustomFields">True to force ignore of custom fields.</param>
        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            // If rpmObject is not a ConveyanceLink.Core.Task, rpmTask is null and the first read
            // of rpmTask below throws a NullReferenceException. By then the base fields have
            // already been loaded.
            var rpmTask = rpmObject as ConveyanceLink.Core.Task;

            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            
            Description = rpmTask.Description;
            TargetDate = rpmTask.TargetDate;
            IsRequired = rpmTask.IsRequired;
            IsCompleted = rpmTask.IsCompleted;
            // The value goes through the DateCompleted setter, so a date before the SQL minimum is
            // clamped to it.
            DateCompleted = rpmTask.DateFinish;
            DateUpdated = rpmTask.DateUpdated;
            // A ConveyanceLink.Core.User is built from the stored UpdatedBy value, and only its
            // Name is kept.
            UpdatedBy = new ConveyanceLink.Core.User(rpmTask.UpdatedBy).Name;
            ShowToClientOnline = rpmTask.ShowToClientOnline;
            ShowToAgentOnline = rpmTask.ShowToAgentOnline;
            PreActivation = rpmTask.PreActivation;
            
            ConveyanceLink.Core.TaskCategory rpcCategory = null;
            // BaseObject.lockObj is the same lock that Party.Save holds while it connects and
            // calls the organisation factories. Because of this, building the category does not
            // interleave with those calls.
            lock (BaseObject.lockObj)
            {
                rpcCategory = new ConveyanceLink.Core.TaskCategory(rpmTask.CategoryID);
            }
            if (rpcCategory != null)
            {
                // The name goes through the Category setter, so a notification is raised only if
                // it differs from the current value.
                Category = rpcCategory.Name;
            }

        }
    }
}
