/*
 * Serves a metadata dictionary backed by a fixed array of tag-and-name records, giving the base
 * class's tag search its record count and indexed access.
 */
using ImageGear.Core;
using ImageGear.Formats;

namespace A
{
    /// <summary ctype="ImGearClass">
    /// <para>Derived from ImgcMetadataDictionary, it implements an abstract proprty for a fixed
    /// dictionary.</para>
    /// </summary>
    internal class FixedMetadataDictionary : MetadataDictionaryBase
    {
        private ImGearCommonMetadataDictRecord[] records;

        public FixedMetadataDictionary ( ImGearMetadataFormats format, string name, ImGearCommonMetadataDictRecord[] records )
            : base ( format, name )
        {
            this.records = records;
        }

        protected override IImGearMetadataDictRecord GetRecord ( int index )
        {
            // Each struct element is boxed into the interface, so the base search reads a copy of
            // it, not the array slot.
            return records[index] as IImGearMetadataDictRecord;
        }

        protected override int GetRecordCount ()
        {
            return records.Length;
        }
    }
}
