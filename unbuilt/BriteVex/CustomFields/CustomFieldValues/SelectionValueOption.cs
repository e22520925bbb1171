/*
 * Wraps one option of a selection field, carrying its position from the stored option and
 * defaulting its name to "None". Instances compare equal by ID, which is how SelectionValue skips
 * duplicate options while loading.
 */
using System;
using BriteVex.Context;
using ConveyanceLink.Core.Communications;
using ConveyanceLink.Core.CustomProperties.Values.Selection.Options;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.StoredObjectClasses.Named;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class SelectionValueOption : BaseRPMObject
    {
        public int OrderIndex
        {
            get { return this.FOrderIndex; }
            private set
            {
                if (value != this.FOrderIndex)
                {
                    this.FOrderIndex = value;
                    base.OnPropertyChanged("OrderIndex");
                }
            }
        }

        /// <summary>
        /// Stays -1 until LoadRPMStoredObject copies the stored GroupSequenceIndex; the setter is
        /// private, so only loading changes it.
        /// </summary>
        private int FOrderIndex = -1;

        public SelectionValueOption()
            : base()
        {
            base.Name = "None";
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.Selection.Options.Option);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                this.OrderIndex =((Option) rpmObject).GroupSequenceIndex;
            }
        }

        /// <summary>
        /// Writes nothing; the chosen option reaches the stored value only as the SelectedID that
        /// SelectionValue.UpdateRPMValue sets.
        /// </summary>
        internal override void Save(Connection connection)
        {
        }

        /// <summary>
        /// Two options are equal when their IDs match, whatever their names or order indexes.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SelectionValueOption && ((SelectionValueOption)obj).ID == this.ID;
        }
    }
}
