/*
 * Gives objects property-change notification, a display name that falls back to ToString unless
 * overridden, and helpers that persist stored objects. The save and update helpers do nothing for
 * unchanged objects, though a forced save still runs. Otherwise they connect and persist while
 * holding one static lock shared by every instance and subclass, so no two such calls overlap.
 */
using System;
using BriteVex;
using System.ComponentModel;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.BaseStoredObjectClasses.Interfaces;
using ConveyanceLink.Core;
using Evosquare.Core.Base;

namespace BriteVex
{
    public class BaseObject : INotifyPropertyChanged
    {
        public String DisplayName
        {
            get 
            {
                return GetDisplayName();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(String propertyName)
        {
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Copies the event into a local first, so a handler removed between the null check and
			// the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, e);
		}

        protected virtual String GetDisplayName()
        {
            return this.ToString();
        }

        protected static Object lockObj = new Object();
        
        protected String NewObjectName = "New Item";

        protected void SaveRPMStoredObject(StoredObject rpmStoredObject, bool isNew, Connection connection, bool forceSave)
        {
            // An unchanged object is saved only when forceSave is true.
            if (rpmStoredObject.IsChanged || forceSave)
            {
                lock (lockObj)
                {
                    connection.Connect();
                    rpmStoredObject.Save(isNew);
                }
            }
        }

        protected void UpdateRPMBaseStoredObject(BaseStoredObject rpmBaseStoredObject, Connection connection)
        {
            if (rpmBaseStoredObject.IsChanged)
            {
                lock (lockObj)
                {
                    connection.Connect();
                    rpmBaseStoredObject.Update();
                }
            }
        }
    }
}
