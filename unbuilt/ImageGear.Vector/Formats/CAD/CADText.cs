using System;
using Teigha.TD;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    ///      Represents a CAD text.
    /// </summary>
    public abstract class CADText : CADEntity
    {
        /// <summary>
        /// Always three coordinates; derived types fill them from their entity.
        /// </summary>
        protected internal double[] position = new double[3];

        protected internal string text = "";

        internal CADText(OdDbEntity textEntity)
            : base(textEntity)
        {

        }

        /// <summary>
        ///     Gets or sets the text's position.
        /// </summary>
        public double[] Position
        {
            get
            {
                return this.position;
            }
            set
            {
                // Copies into the fixed array, so references returned earlier by the getter see
                // the new values.
                Array.Copy((Array)value, (Array)this.position, this.position.Length);
            }
        }

        /// <summary>
        ///     Gets or sets the text.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        ///     This function is called by FillCustomUpdate.
        /// </summary>
        protected internal abstract override void CustomUpdate(OdDbEntity entity);
    }
}
