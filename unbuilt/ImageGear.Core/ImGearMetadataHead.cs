/*
 * Forms the root of a metadata structure. A head owns at most one child node, the format tree
 * chosen by SetTargetFormat or the Child setter, plus a separate Common tree built in the
 * constructor and read through a cached accessor. Ownership goes through SetOwner and ResetOwner
 * on the nodes, so a node has one parent at a time and a head is never accepted as a child. The
 * TIFF, EXIF, IPTC and XMP properties pass through GetAccessor and SetAccessor to per-format
 * providers found in ImGearFileFormats.Filters.
 */
using System;
using ImageGear.Formats;

namespace ImageGear.Core
{
    public sealed class ImGearMetadataHead : ImGearMetadataNode, ICloneable
    {
        /// <summary>
        /// The single format tree under this head. While assigned, its Parent is this head; it
        /// stays null until Child or SetTargetFormat sets it.
        /// </summary>
        ImGearMetadataNode child;
        /// <summary>
        /// Kept apart from child, so changing the target format leaves Common metadata untouched.
        /// </summary>
        ImGearMetadataTree commonTree;

        /// <summary>
        /// Chains to the parameterless constructor first, so the Common tree exists before Format
        /// is set.
        /// </summary>
        public ImGearMetadataHead( ImGearMetadataFormats format ) : this()
        {
            this.Format = format;
        }
        public ImGearMetadataHead()
        {
            // The Common tree gets tag 0 and this head as owner, so node lists reject it because
            // it already has a parent.
            this.commonTree = new ImGearMetadataTree(ImGearMetadataFormats.Common, 0);
            this.commonTree.SetOwner(this);
        }

        public ImGearMetadataNode Child
        {
            get { return child; }
            set 
            {
                // Assigning null detaches the current child and clears its owner, so that node can
                // be attached elsewhere.
                ImGearMetadataNode node = (ImGearMetadataNode)value;
                if (node == null)
                {
                    if (child != null)
                        child.ResetOwner();
                    child = null;
                    return;
                }

                // Any node that already has a parent is rejected. This includes the current child,
                // so assigning the same node again raises OWNER_ALREADY_ASSIGNED.
                if (node.Parent != null)
                    ImGearException.ThrowError(ImGearErrorCodes.OWNER_ALREADY_ASSIGNED, Messages.mmm_OWN_ALRDY_ASSIGN);

                if (node is ImGearMetadataHead)
                    ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE,Messages.mmm_HEAD_IS_NOT_CHILD);

                // The old child is released before the new one is attached, which lets it be added
                // to a node list or another head afterwards.
                if (child != null)
                    child.ResetOwner();
                child = node;
                node.SetOwner(this);
            }
        }

        /// <summary>
        /// The clone has its own Common tree from the constructor; the source's Common tree is
        /// copied over it whether or not a child exists.
        /// </summary>
        public override ImGearMetadataNode Clone()
        {
            ImGearMetadataHead clone = new ImGearMetadataHead(Format);
            // Tag is copied here because the constructor only sets Format.
            clone.Tag = this.Tag;

            if (child != null)
            {
                // SetOwner attaches the cloned child to the new head and raises
                // OWNER_ALREADY_ASSIGNED if the clone already has a parent.
                clone.child = child.Clone();
                clone.child.SetOwner(clone);
            }

            if (commonTree != null)
                clone.commonTree = (ImGearMetadataTree)this.commonTree.Clone();
            return clone;
        }
        /// <summary>
        /// Determines the format of the file to which the metadata will be saved on call to Save().
        /// </summary>
        /// <returns>Format of the file to which the metadata will be saved</returns>
        public ImGearFormats GetTargetFormat()
        {
            // With no child, no target has been chosen, and UNKNOWN is reported.
            if (Child == null)
                return ImGearFormats.UNKNOWN;

            // The metadata format is converted to ImGearFormats by numeric value.
            return (ImGearFormats)Child.Format;
        }

        /// <summary>
        /// Sets the format of the file to which the metadata will be saved on call to Save().
        /// </summary>
        /// <param name="format">The format of the file to which the metadata will be saved</param>
        /// <seealso cref="ImGearFormats"/>
        public void SetTargetFormat(ImGearFormats format)
        {
            // When the child already has this format, it is kept together with its metadata.
            // Otherwise a fresh tree replaces it below.
            if (Child != null) 
			{
				if (Child.Format == (ImGearMetadataFormats)format) {
                	return;
				}
            }

			int tag;

			// Each file format maps to the tag given to the new root tree. UNKNOWN, IMR, HDPHOTO
			// and any unlisted format get 0.
			switch (format)
			{
				case ImGearFormats.BMP:
					tag = 1;
					break;
				case ImGearFormats.BTR:
					tag = 29;
					break;
				case ImGearFormats.CAL:
					tag = 2;
					break;
				case ImGearFormats.CLP:
					tag = 3;
					break;
				case ImGearFormats.CUT:
					tag = 35;
					break;
				case ImGearFormats.DCX:
					tag = 4;
					break;
				case ImGearFormats.GEM:
					tag = 36;
					break;
				case ImGearFormats.GIF:
					tag = 5;
					break;
				case ImGearFormats.ICA:
					tag = 6;
					break;
				case ImGearFormats.ICO:
					tag = 26;
					break;
				case ImGearFormats.IMG:
					tag = 42;
					break;
				case ImGearFormats.IMR:
					tag = 0;
					break;
				case ImGearFormats.IMT:
					tag = 31;
					break;
				case ImGearFormats.IFF:
					tag = 37;
					break;
				case ImGearFormats.JP2:
					tag = 45;
					break;
				case ImGearFormats.JPG:
					tag = 46;
					break;
				case ImGearFormats.JPX:
					tag = 47;
					break;
				case ImGearFormats.KFX:
					tag = 32;
					break;
				case ImGearFormats.LV:
					tag = 33;
					break;
				case ImGearFormats.MSP:
					tag = 9;
					break;
				case ImGearFormats.NCR:
					tag = 34;
					break;
				case ImGearFormats.PBM :
					tag = 10;
					break;
				case ImGearFormats.PCD:
					tag = 11;
					break;
				case ImGearFormats.PCX :
					tag = 12;
					break;
				case ImGearFormats.PDF :
					tag = 13;
					break;
				case ImGearFormats.PNG :
					tag = 14;
					break;
				case ImGearFormats.PS:
					tag = 15;
					break;
				case ImGearFormats.PSD :
					tag = 16;
					break;
				case ImGearFormats.RAS:
					tag = 38;
					break;
				case ImGearFormats.SCI :
					tag = 17;
					break;
				case ImGearFormats.SGI :
					tag = 18;
					break;
				case ImGearFormats.TGA :
					tag = 19;
					break;
				case ImGearFormats.TIF :
					tag = 20;
					break;
				case ImGearFormats.UNKNOWN:
					tag = 0;
					break;
				case ImGearFormats.WBMP:
					tag = 40;
					break;
				case ImGearFormats.WPG:
					tag = 39;
					break;
				case ImGearFormats.XBM:
					tag = 43;
					break;
				case ImGearFormats.XPM:
					tag = 44;
					break;
				case ImGearFormats.XWD :
					tag = 41;
					break;
                case ImGearFormats.DICOM:
                    tag = 48;
                    break;
                case ImGearFormats.PTOCA:
                    tag = 8;
                    break;
                case ImGearFormats.MODCA:
                    tag = 6;
                    break;
                case ImGearFormats.HDPHOTO:
                    tag = 0;
                    break;

                default:
					tag = 0;
					break;
			}

            // Going through the Child setter releases the old child before the new empty tree
            // takes its place, so the earlier metadata is no longer reachable from this head.
            Child = new ImGearMetadataTree((ImGearMetadataFormats)format, tag);
        }
        /// <summary>
        /// Each per-format property passes its metadata format to GetAccessor or SetAccessor.
        /// </summary>
        public ImGearFormatMetadata TIFF
        {
            get { return this.GetAccessor(ImGearMetadataFormats.TIF); }
            set { this.SetAccessor(ImGearMetadataFormats.TIF, value); }
        }
        public ImGearFormatMetadata EXIF
        {
            get { return this.GetAccessor(ImGearMetadataFormats.EXIF); }
            set { this.SetAccessor(ImGearMetadataFormats.EXIF, value); }
        }
        public ImGearFormatMetadata IPTC
        {
            get { return this.GetAccessor(ImGearMetadataFormats.IPTC); }
            set { this.SetAccessor(ImGearMetadataFormats.IPTC, value); }
        }
        public ImGearFormatMetadata XMP
        {
            get { return this.GetAccessor(ImGearMetadataFormats.XMP); }
            set { this.SetAccessor(ImGearMetadataFormats.XMP, value); }
        }
        public ImGearFormatMetadata DICOM
        {
            get { return null; }
            set { ; }
        }
        public ImGearFormatMetadata GetAccessor(ImGearMetadataFormats metadataFormat)
        {
            // The provider for the metadata format comes from ImGearFileFormats.Filters. If none
            // is registered, an error is raised through ImGearException.ThrowError; otherwise the
            // provider builds the accessor for this head.
            ImageGear.Internal.MetadataAccessorProvider formatGuid = ImGearFileFormats.Filters.GetFormatGuid((ImGearMetadataFormats)metadataFormat);
            if (formatGuid == null)
            {
                ImGearException.ThrowError(ImGearErrorCodes.CANT_FIND_FORMAT, Messages.mmm_UNKNOWN_FORMAT_NAME);
            }

            return formatGuid.GetAccessor(this);
        }
        public void SetAccessor(ImGearMetadataFormats metadataFormat, ImGearFormatMetadata accessor)
        {
            // Uses the same provider lookup as GetAccessor, then the provider stores the accessor
            // against this head.
            ImageGear.Internal.MetadataAccessorProvider formatGuid = ImGearFileFormats.Filters.GetFormatGuid((ImGearMetadataFormats)metadataFormat);
            if (formatGuid == null)
            {
                ImGearException.ThrowError(ImGearErrorCodes.CANT_FIND_FORMAT, Messages.mmm_UNKNOWN_FORMAT_NAME);
            }

            formatGuid.SetAccessor(this, accessor);
        }
		public ImGearCommonMetadata Common
		{
			get
			{
                if (commonTree == null)
                    return null;
                ImGearMetadataTree root = this.commonTree;
                if (root != null)
                {
                    // The accessor is built lazily and cached on the Common tree, so repeated
                    // reads return the same object. A cached accessor of any other type is
                    // replaced by a new ImGearCommonMetadata.
                    if (root.cachedAccessor == null || !(root.cachedAccessor is ImGearCommonMetadata))
                        root.cachedAccessor = new ImGearCommonMetadata(root);
                    return root.cachedAccessor as ImGearCommonMetadata;
                }
                else
                    return null;
			}
        }

        /// <summary>
        /// Resolves an enum path starting at the child tree's children through
        /// ImGearMetadataNodeList.LookUp, which returns null when any step has no match.
        /// </summary>
        internal ImGearMetadataNode LookUpCommon(Enum[] path)
        {
            ImGearMetadataTree ch = this.Child as ImGearMetadataTree;
            return ch.Children.LookUp(path);
        }
    }
}
