using ImageGear.Core;

namespace A
{
    /// <summary>
    /// Pass-through buffer: it exposes the target itself, so K and L have nothing to copy.
    /// </summary>
    internal class EJ : LI
    {
        public EJ()
        {
        }

        public override ImGearArrayRef I
        {
            get
            {
                return this.target;
            }
        }

        public override void J(ImGearArrayRef target, int width)
        {
            this.target = target;
        }

        public override void K()
        {
        }

        public override void L()
        {
        }

        private ImGearArrayRef target;
    }
}
