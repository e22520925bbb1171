/*
 * Recognizes DGN input and creates ImGearDGNPage objects for it, as a QPD subclass whose
 * constructor fills its descriptive fields through IQ. JP first accepts the file when FAB.B, given
 * file.FB and a resource string, returns true. Otherwise it reads the file's leading bytes once
 * per entry in the signature table and returns true on the first exact match, or false after all
 * five fail.
 */
using ImageGear.Formats;

namespace A
{
    internal class DGNFormat : QPD
    {
        /// <summary>
        /// Five six-byte sequences; JP reads as many bytes as each entry holds and needs every one
        /// of them to match.
        /// </summary>
        static readonly byte[][] signatures =
		{
			new byte[] { 0x08, 0x09, 0xFE, 0x02, 0x01, 0x08 },
			new byte[] { 0xC8, 0x09, 0xFE, 0x02, 0x01, 0x08 },
			new byte[] { 0xC8, 0x09, 0xFE, 0x02, 0x08, 0x01 },
			new byte[] { 0x08, 0x05, 0x17, 0x00, 0x00, 0x00 },
			new byte[] { 0xC8, 0x05, 0x17, 0x00, 0x00, 0x00 },
		};
        
        internal DGNFormat()
        {
            IQ();
        }

        public override bool JP(WDB file)
        {
            if (FAB.B(file.FB, JSD.B(35056)))
                return true;

            for (int i = 0; i < signatures.Length; i++)
            {
                long pos = file.OB(0, SDB.BEGIN);
                
                // A fresh buffer sized to the current signature is read on each pass, so entries
                // of different lengths would each be compared in full.
                byte[] sig = new byte[signatures[i].Length];
                file.MB(sig, 0, sig.Length);
                
                if (CompareArrays(signatures[i], sig))
                    return true;
            }

            return false;
        }

        protected override ImageGear.Core.ImGearPage KP(WDB id, BQD context)
        {
            return new ImageGear.Formats.CAD.ImGearDGNPage(id, context);
        }

        protected override void IQ()
        {
            this.A = ImGearFormats.Dgn;
            B = JSD.B(32588);
            C = JSD.B(35075); 
            D = JSD.B(35124); 
            F = JSD.B(35135);
        }

        /// <summary>
        /// Only array1.Length elements are checked, so array2 must be at least that long; JP passes
        /// two arrays of equal length.
        /// </summary>
        bool CompareArrays(byte[] array1, byte[] array2)
        {
            for (int i = 0; i < array1.Length; i++)
            {
	            if (array1[i] != array2[i])
		            return false;
            }
            return true;
        }
    }
}
