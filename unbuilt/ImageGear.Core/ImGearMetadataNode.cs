using System;
using ImageGear.Formats;

namespace ImageGear.Core
{
	/// <summary>
	/// Base for heads, trees and leaves. Each node has at most one parent; SetOwner and ResetOwner
	/// enforce attach and detach in pairs.
	/// </summary>
	public abstract class ImGearMetadataNode : ICloneable,IComparable
	{
        public int Tag;

        ImGearMetadataNode parent;
		protected string m_name;

		public ImGearMetadataFormats Format;
		public ImGearMetadataNode Parent
		{
			get { return parent; }
		}

		public string Name
		{
			get 
			{ 
				if(m_name == null)
				{
					// Relies on the dictionary having an entry for this Format and Tag.
					return ImGearMetadataDictionary.LookUp(Format, Tag).Name;
				}

				return m_name;
			}
			set
			{
				if(value != null)
				{
					m_name = string.Copy(value);
				}
				else
				{
					m_name = null;
				}
			}
        }

        public string FormatName
        {
            get { return ImGearMetadataDictionary.GetFormatName(Format); }
        }

        public abstract ImGearMetadataNode Clone();

        internal ImGearMetadataNode() { }

        /// <summary>
        /// Returns only the immediate parent, not the topmost ancestor, so cycle checks that use it
        /// reach one level up.
        /// </summary>
        internal ImGearMetadataNode GetRootParent()
        {
            if (parent == null)
                return this;
            return parent;
        }

        /// <summary>
        /// Throws if already owned, so a node must be detached before it can be attached elsewhere.
        /// </summary>
        internal void SetOwner(ImGearMetadataNode owner)
        {
            if (parent != null)
                ImGearException.ThrowError(ImGearErrorCodes.OWNER_ALREADY_ASSIGNED, Messages.mmm_OWN_ALRDY_ASSIGN);

            parent = owner;
        }

        /// <summary>
        /// Throws if not owned, so removing a node twice fails on the second call.
        /// </summary>
        internal void ResetOwner()
        {
            if (parent == null)
                ImGearException.ThrowError(ImGearErrorCodes.OWNER_NOT_ASSIGNED, Messages.mmm_OWN_NOT_ASSIGN);

            parent = null;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        ///<summary>
        /// Compares the tags of two nodes.
        ///</summary>
        ///<param name="obj">The other object to compare.</param>
        ///<returns>If this tag is less than, equal to, or greater than the other item's tag,
        ///it returns, respectively, a negative integer, zero, or a positive tag. If both tags are
        ///equal, zero is returned.</returns>
        public int CompareTo(object obj)
        {
            int rc = 0;

            if (obj is ImGearMetadataNode)
            {
                ImGearMetadataNode that = (ImGearMetadataNode)obj;
                // Tags compare as unsigned, so negative tags sort after all positive ones: for
                // example, -1 becomes 4294967295 and follows 5.
                if ((uint)this.Tag < (uint)that.Tag)
                    rc = -1;
                else if ((uint)this.Tag > (uint)that.Tag)
                    rc = 1;
                else
                    rc = 0;
            }
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
            }
            return rc;
        }
    }
}
