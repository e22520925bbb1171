/*
 * Holds three save settings, a quantization factor and black and white levels, in one internal
 * SaveOptionsWsqData instance that the constructor fills with 1.0, 0 and 255; each public property
 * reads or writes that instance directly.
 */
using System;

namespace Drarivan.ImagXpressSdk
{
    /// <summary>
    /// Provides advanced options for saving.
    /// </summary>
    public class SaveOptionsWsq
    {
        internal SaveOptionsWsqData _data = new SaveOptionsWsqData();

        public SaveOptionsWsq()
        {
            InitializeData();
        }

        private void InitializeData()
        {
            _data.quantization = 1.0;
            _data.black = 0;
            _data.white = 255;
        }

        /// <summary>
        /// Returns the same instance the public properties write to, so later changes made through
        /// them show up to whoever holds it.
        /// </summary>
        internal SaveOptionsWsqData Data
        {
            get { return _data; }
        }

        public double Quantization
        {
            get { return _data.quantization; }
            set { _data.quantization = value; }
        }

        public Int32 Black
        {
            get { return _data.black; }
            set { _data.black = value; }
        }

        public Int32 White
        {
            get { return _data.white; }
            set { _data.white = value; }
        }

    }

}
