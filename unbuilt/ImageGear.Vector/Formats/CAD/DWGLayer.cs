/*
 * Holds the name and off flag of one DWG layer, both copied once from a Teigha layer table record;
 * later changes through the setters do not touch that record.
 */
using Teigha.TD;

namespace ImageGear.Formats.CAD
{
    public class DWGLayer
    {
        private string mName;
        private bool mFrozen;

        internal DWGLayer(OdDbLayerTableRecord layerRecord)
        {
            Name = layerRecord.getName();
            IsOff = layerRecord.isOff();
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public bool IsOff
        {
            get { return mFrozen; }
            set { mFrozen = value; }
        }
    }
}
