/*
 * Pairs a party with the relationship it has to a matter; BaseDetails stores these in
 * PartiesAndReference and turns them into builder parties. Both parts are required at construction
 * and cannot change afterwards. Equality compares their IDs so duplicates can be detected. The
 * display properties pass through names from the party and relationship, returning empty strings
 * where a part is missing.
 */
using System;
using Evosquare.Core.Base;
using ConveyanceLink.Core;
using BriteVex.Parties;

namespace BriteVex.Parties
{
    public class OtherMatterParty
    {
        private Party FParty;
        private PartyMatterRelationship FRelationship;

        public Party Party
        {
            get { return FParty; }
            // Private setters mean the pair is fixed once the constructor has run.
            private set
            {
                if (value != FParty)
                {
                    FParty = value;
                }
            }
        }

        public PartyMatterRelationship Relationship
        {
            get { return FRelationship; }
            private set
            {
                if (value != FRelationship)
                {
                    FRelationship = value;
                }
            }
        }
    
        public OtherMatterParty(Party party, PartyMatterRelationship relationship)
        {
            // Both checks run before either property is assigned, so a failed construction leaves
            // no half-built pair.
            if (party == null)
            {
                throw new Exception("Party cannot be null.");
            }
            if (relationship == null)
            {
                throw new Exception("Relationship cannot be null.");
            }

            Party = party;
            Relationship = relationship;
        }

        public string PartyDisplayName
        {
            get
            {
                if (Party != null)
                {
                    return Party.DisplayName;
                }
                return string.Empty;
            }
        }

        public string RelationshipDisplayName
        {
            get
            {
                if (Relationship != null)
                {
                    return Relationship.DisplayName;
                }
                return string.Empty;
            }
        }

        public string PartyAddressDisplay
        {
            get
            {
                // Also checks Address, so a party with no address shows an empty string.
                if (Party != null && Party.Address != null)
                {
                    return Party.Address.DisplayName;
                }
                return string.Empty;
            }
        }

        public string PartyTypesDisplay
        {
            get
            {
                if (Party != null)
                {
                    return Party.TypesDisplay;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Equal when both the party ID and the relationship ID match. It returns false if obj is null or
        /// of another type.
        /// </summary>
        public override bool Equals(object obj)
        {
            // BaseDetails.AddOtherMatterParty relies on this through List.Contains, so the same
            // party with two different relationships counts as two entries.
            return obj is OtherMatterParty && (Party.ID == ((OtherMatterParty)obj).Party.ID && Relationship.ID == ((OtherMatterParty)obj).Relationship.ID);
        }
        public override int GetHashCode()
        {
            // Hashes on party ID alone, so equal pairs always share a hash; pairs that differ only
            // by relationship also share one.
            return Party.ID.GetHashCode();
        }
    }
}
