using System;
using System.Collections.Generic;
using System.Linq;
using ConveyanceLink.Core;
using ConveyanceLink.Core.StoredObjectClasses;
using BriteVex.Exceptions;
using BriteVex.Command;
using BriteVex.CustomFields;
using System.Collections.ObjectModel;
using Evosquare.Core;

namespace BriteVex
{
    /// <summary>
    /// Root for objects in the API that have a corresponding RPM object
    /// </summary>
    public class BaseRPMObject : BaseObject
    {
        private Guid FID = Guid.Empty;
        /// <summary>
        /// Generated once per instance and never changed, so every save of a new object uses the
        /// same identifier.
        /// </summary>
        private Guid FNewID = Guid.NewGuid();
        private List<string> FObjectTypeIDs = new List<string>();
        private string FName = string.Empty;
        private List<CustomField> FCustomFields = new List<CustomField>();
        private bool FIsDeleted = false;
        private bool forceSave;

        /// <summary>
        /// The ID of the RPM object
        /// </summary>
        public Guid ID
        {
            get { return FID; }
            internal set
            {
                if (value != FID)
                {
                    FID = value;
                }
            }
        }

        /// <summary>
        /// The newid of the RPM object. This is the ID that is used to create a new object (and is the same as the objecs
        /// ID once it has been created)
        /// </summary>
        internal Guid NewID { get { return FNewID; } }

        /// <summary>
        /// The RPM ObjectTypeIDs of the RPM object - equivalent to class types in an object oriented language.
        /// </summary>
        internal List<string> ObjectTypeIDs
        {
            get { return FObjectTypeIDs; }
            set
            {
                if (value != FObjectTypeIDs)
                {
                    FObjectTypeIDs = value;
                }
            }
        }

        /// <summary>
        /// Name of the object.
        /// </summary>
        public string Name
        {
            get
            {
                return FName;
            }
            set
            {
                if (value != FName)
                {
                    FName = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// custom Fields of thr onject
        /// </summary>
        public ReadOnlyCollection<CustomField> CustomFields
        {
            get { return FCustomFields.AsReadOnly(); }
        }
        
        /// <summary>
        /// True if the object has not been created in RPM
        /// </summary>
        internal bool IsNew
        {
            get { return (ID == Guid.Empty); }
        }

        /// <summary>
        /// True if the object is to be deleted when the API is next Submitted to RPM.
        /// </summary>
        internal bool IsDeleted
        {
            get { return FIsDeleted; }
            set
            {
                if (value != FIsDeleted)
                {
                    FIsDeleted = value;
                    // Changing the deletion flag forces the next save even if no other property
                    // changed; the flag is never reset in this class.
                    forceSave = true;
                }
            }
        }
        
        /// <summary>
        /// Creates a new API object.
        /// </summary>
        public BaseRPMObject()
        {
        }

        /// <summary>
        /// Gets the display name for the object
        /// </summary>
        /// <returns></returns>
        protected override string GetDisplayName()
        {
            // Null, empty and whitespace-only names all fall back to NewObjectName.
            if (String.IsNullOrEmpty(Name))
            {
                return NewObjectName;
            }
            else
            {
                if (Name.Trim().Length == 0)
                {
                    return NewObjectName;
                }
                else
                {
                    return Name;
                }
            }
        }

        /// <summary>
        /// Gets the RPM object type
        /// </summary>
        /// <returns></returns>
        internal virtual Type GetRPMObjectType()
        {
            return typeof(BaseStoredObject);
        }

        /// <summary>
        /// Loads the equivalent values from the RPM object passed in to the instance of the API object. 
        /// Called as part of RetreiveObjectFromID to load an object.
        /// </summary>
        /// <param name="rpmObject"></param>
        /// <param name="connection"></param>
        /// <param name="ignoreCustomFields"></param>
        internal virtual void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            // The stored object's runtime type must match exactly; a subclass of the expected type
            // is rejected too.
            if (rpmObject.GetType() != GetRPMObjectType())
            {
                throw new Exception("You cannot load a '" + rpmObject.GetType().ToString() + "' type API object with and '" + GetType().ToString() + "' type RPM object");
            }
            
            ID = rpmObject.ID;
            Name = rpmObject.DisplayName;
        }

        /// <summary>
        /// Must be override by child objects to save the objects properties to the corresponding RPM object.
        /// </summary>
        /// <param name="connection"></param>
        internal virtual void Save(Connection connection)
        {
        }

        /// <summary>
        /// Populates the correspinding RPM object with the values from the API object (OR an object inheriting from it) passed
        /// into the constructor.
        /// </summary>
        protected virtual void PopulateRPMStoredObject(BaseStoredObject rpmObject, Connection connection)
        {
        }

        /// <summary>
        /// Saves the RPM StoredObject to the RPM backend taking into account if it is new or not.
        /// </summary>
        /// <param name="rpmStoredObject"></param>
        /// <param name="connection"></param>
        protected void SaveRPMStoredObject(StoredObject rpmStoredObject, Connection connection)
        {
            // The deletion flag is copied onto the stored object before the save call, and only
            // when it differs.
            if (rpmStoredObject.IsDeleted != IsDeleted)
            {
                rpmStoredObject.IsDeleted = IsDeleted;
            }

            // The save is told whether the object is new before ID is assigned below; moving the
            // ID assignment earlier would make IsNew false and the object would be saved as
            // existing.
            SaveRPMStoredObject(rpmStoredObject, IsNew, connection, forceSave);

            // After the first save the object takes NewID as its ID, which makes IsNew false for
            // every later save.
            if (IsNew)
            {
                ID = NewID;
            }
        }

        /// <summary>
        /// Updates the customfiels in the API to reflect changes made to them in RPM
        /// </summary>
        /// <param name="connection"></param>
        protected void RefreshCustomFields(Connection connection)
        {
            CustomFieldCommand cfCommand = new CustomFieldCommand(connection);
            // The list is cleared before refilling, so callers holding the read-only wrapper see
            // the refreshed contents.
            FCustomFields.Clear();
            FCustomFields.AddRange(cfCommand.GetCustomFields(this));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
