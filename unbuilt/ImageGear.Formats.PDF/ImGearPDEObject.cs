using System;
using System.Runtime.InteropServices;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	///  This is the base class of all page content elements. The different element types
	///  supported (ImGearPDE prefix in the class names) are: container, path, image, text, form, group, and XGroup.
	/// </summary>
	abstract public class ImGearPDEObject : ImGearPDFObject
	{
		// Import the functions from the DLL to get the Element type
		[DllImport("igPDF25nu.dll")]
		internal static extern ImGearPDEType CPDEObject_GetType (IntPtr pdeElement);	
	
		/// <summary>
		/// Each concrete element type supplies its own HC.
		/// </summary>
		internal abstract override void HC();

		internal ImGearPDEObject() { }

        /// <summary>
        /// Gets one of the available element types. The default is UNKNOWN.
        /// </summary>
        public ImGearPDEType Type
        {
            get
            {
                // UNKNOWN is returned when the native call throws and AR does not rethrow.
                ImGearPDEType objType = ImGearPDEType.UNKNOWN;
                try { objType = CPDEObject_GetType(S); }
                catch (Exception e) { AR(e); }
                return objType;
            }
        }
    }
}
