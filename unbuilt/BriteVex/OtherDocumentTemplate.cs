/*
 * Represents an RPM OtherTemplate document template; it adds no fields, and its load override only
 * calls the base load, so all loaded values come from BaseRPMObject.
 */
using System;
using ConveyanceLink.Core.DocumentTemplates.OtherTemplates;
using ConveyanceLink.Core;
using ConveyanceLink.Core.DocumentTemplates;

namespace BriteVex
{
    public class OtherDocumentTemplate : BaseRPMObject
    {
        public OtherDocumentTemplate()
        { 

        }

        #region base methods
        internal override Type GetRPMObjectType()
        {
            return typeof(OtherTemplate);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);


        } 
        #endregion
    }
}
