/*
 * Carries everything one constituent update needs: the inherited top-level field values plus one
 * list per kind of child record, each consumed by its matching manager in
 * ConstituentManager.Update. The lists start empty and cannot be replaced, only filled; an empty
 * list means that manager is not run.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ConstituentOperationData : OperationData<ConstituentFields>
    {
        public List<ActionOperationData> Actions { get; } = new List<ActionOperationData>();

        public List<AddressOperationData> Addresses { get; } = new List<AddressOperationData>();

        public List<AliasOperationData> Aliases { get; } = new List<AliasOperationData>();

        public List<AppealOperationData> Appeals { get; } = new List<AppealOperationData>();

        public List<AttributeOperationData> Attributes { get; } = new List<AttributeOperationData>();

        public List<ConstituentCodeOperationData> ConstituentCodes { get; } = new List<ConstituentCodeOperationData>();

        public List<NoteOperationData> Notes { get; } = new List<NoteOperationData>();

        /// <summary>
        /// Null means no preferred address operation; otherwise it is handled on its own after the
        /// address list.
        /// </summary>
        public AddressOperationData PreferredAddress { get; set; }
    }
}
