/*
 * Recognizes DWG input and creates ImGearDWGPage objects for it. The constructor fills the
 * descriptive fields through IQ, then adds two control parameters to G, one defaulting to an empty
 * string and one to false. JP accepts a file only when four successive LB calls return 'A', 'C',
 * '1' and '0' in that order.
 */
using ImageGear.Formats;

namespace A
{
    internal class DWGFormat : QPD
    {
        internal DWGFormat()
        {
            IQ();
            G.B(new ImGearControlParameter(JSD.B(35234), ""));
            G.B(new ImGearControlParameter(JSD.B(35251), false));
        }

        public override bool JP(WDB file)
        {
            // Because && short-circuits, LB stops being called at the first mismatch; input
            // starting "AX" makes two calls before returning false.
            if ((file.LB() == (byte)'A') && 
                (file.LB() == (byte)'C') && 
                (file.LB() == (byte)'1') && 
                (file.LB() == (byte)'0'))
                    return true;
            else
                return false;
        }

        protected override ImageGear.Core.ImGearPage KP(WDB id, BQD context)
        {
            return new ImageGear.Formats.CAD.ImGearDWGPage(id, context);
        }

        protected override void IQ()
        {
            this.A = ImGearFormats.Dwg;
            B = JSD.B(35166);
            C = JSD.B(35173); 
            D = JSD.B(35196); 
            F = JSD.B(35207);
        }

    }
}
