/*
 * Empty ImGearDocument subtype that the CAD formats fill with their single decoded page.
 */
using ImageGear.Core;
using ImageGear.Formats;
namespace ImageGear.Formats.CAD.Internal
{
    class CADDocument : ImGearDocument
    {
        public CADDocument()
        {
        }
    }
}
