/*
 * Attaches files to matters as file notes and reads "other" document templates. The public
 * AddDocument overloads check that the file exists, then resolve the back-end Property through a
 * new CaseCommand, by UPRN or by ID. The private overload connects under lockObj and creates the
 * note through CorrespondenceControl, using the details that FileNoteData takes from the file.
 * Template reads follow the same pattern: fetch under the lock, then convert with the overload
 * that turns null into an empty template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ConveyanceLink.Client.Controls;
using ConveyanceLink.Client.NotesDragDropHandler;
using ConveyanceLink.Core;
using ConveyanceLink.Core.DocumentTemplates.OtherTemplates;
using BriteVex.Matter;
using BriteVex.Types;

namespace BriteVex.Command
{
    /// <summary>
    /// Class DocumentCommand.
    /// </summary>
    public class DocumentCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public DocumentCommand(Connection connection)
            : base(connection)
        { }

        /// <summary>
        /// Adds the document.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="uprn">The uprn.</param>
        /// <exception cref="System.Exception"></exception>
        public void AddDocument(string fileName, string uprn)
        {
            // The file's existence is checked before any back-end call; a missing file throws a
            // message that includes the given path.
            FileInfo info = new FileInfo(fileName);
            if (!info.Exists)
            {
                throw new Exception("File '" + fileName + "' does not exist");
            }
            CaseCommand caseCommand = new CaseCommand(connection);
            // GetRPMProperty locks and connects on its own; if no matter has this UPRN, null is
            // passed on and the private overload silently adds nothing.
            AddDocument(fileName, caseCommand.GetRPMProperty(uprn));
        }

        /// <summary>
        /// Adds the document.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="matterId">The matter id.</param>
        /// <exception cref="System.Exception"></exception>
        public void AddDocument(string fileName, Guid matterId)
        {
            FileInfo info = new FileInfo(fileName);
            if (!info.Exists)
            {
                throw new Exception("File '" + fileName + "' does not exist");
            }
            CaseCommand caseCommand = new CaseCommand(connection);
            // Same path as the UPRN overload, except that the matter is looked up by its ID.
            AddDocument(fileName, caseCommand.GetRPMProperty(matterId));
        }

        /// <summary>
        /// Adds the document.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="property">The property.</param>
        private void AddDocument(string fileName, ConveyanceLink.Core.Property property)
        {
            lock (lockObj)
            {
                connection.Connect();
                CorrespondenceControl control = new CorrespondenceControl();
                // A null property or one with an empty ID skips note creation without an
                // exception, so a caller cannot tell that nothing was added.
                if (property != null && property.ID != Guid.Empty)
                {
                    // FileNoteData is built from the file path and supplies the sender, recipient,
                    // direction, sent and received times, time source and subject passed below.
                    NoteData noteData = new ConveyanceLink.Client.Controls.FileNoteData(fileName);
                    // The out argument is required by CreateNewFileNote; its value is not read
                    // afterwards.
                    Guid createdByReferencingTemplate = Guid.Empty;
                    control.CreateNewFileNote(fileName, noteData.Sender, Guid.Empty, noteData.Recipient, noteData.Direction, noteData.SentTime, noteData.ReceivedTime, noteData.SourceTimeSource, property, false, out createdByReferencingTemplate, noteData.Subject, null);
                }
            }
        }

        /// <summary>
        /// Gets the other document template.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>OtherDocumentTemplate.</returns>
        public OtherDocumentTemplate GetOtherDocumentTemplate(Guid id)
        {
            // Guid.Empty returns a blank template without connecting to the back end.
            if (id == Guid.Empty)
            {
                return new OtherDocumentTemplate();
            }
            OtherTemplate rpmOtherTemplate = null;
            lock (lockObj)
            {
                connection.Connect();
                rpmOtherTemplate = OtherTemplateFactory.Default.GetInstance(id);
            }
            return GetOtherDocumentTemplate(rpmOtherTemplate);
        }

        /// <summary>
        /// Gets the other document template.
        /// </summary>
        /// <param name="rpmOtherTemplate">The RPM other template.</param>
        /// <returns>OtherDocumentTemplate.</returns>
        internal OtherDocumentTemplate GetOtherDocumentTemplate(OtherTemplate rpmOtherTemplate)
        {
            // Null becomes an empty OtherDocumentTemplate, so GetOtherDocumentTemplate never
            // returns null.
            OtherDocumentTemplate apiDocumentTemplate = null;
            if (rpmOtherTemplate != null)
            {
                apiDocumentTemplate = new OtherDocumentTemplate();
                apiDocumentTemplate.LoadRPMStoredObject(rpmOtherTemplate, connection, false);
            }
            else
            {
                apiDocumentTemplate = new OtherDocumentTemplate();
            }
            return apiDocumentTemplate;
        }

        /// <summary>
        /// Gets the other document templates.
        /// </summary>
        /// <returns>List&lt;OtherDocumentTemplate&gt;.</returns>
        public List<OtherDocumentTemplate> GetOtherDocumentTemplates()
        {
            List<OtherDocumentTemplate> documents = new List<OtherDocumentTemplate>();
            OtherTemplateCollection otherTemplates =  null;
            lock (lockObj)
            {
                connection.Connect();
                // The whole collection is fetched under the lock, and each template is then
                // converted after the lock is released.
                otherTemplates = OtherTemplateFactory.Default.GetCollection();
            }
            if (otherTemplates != null)
            {
                foreach (OtherTemplate rpmOtherTemplate in otherTemplates)
                {
                    documents.Add(GetOtherDocumentTemplate(rpmOtherTemplate));
                }
            }
            return documents;
        }
    }
}
