/*
 * Converts numeric PDF basic objects, stored as either fixed-point or integer values, into
 * fixed-point ints or doubles, and reads such numbers out of arrays and out of a font dictionary.
 * FXPtFromObj is the shared conversion: the array helpers fetch one entry, pass it through a
 * converter and dispose the entry, and ToImGearPDFFixedMatrix builds a matrix from six entries
 * through FXPtArrayValue. Non-numeric or null objects yield zero in every converter.
 */
using System;

namespace A
{
    // konverzios metodusokat valosithat meg!!
    class PDFColorConverter
    {
        #region PDFColorConverter Constructors
        public PDFColorConverter()
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the stored Value of a fixed or integer object with no scaling, so an integer 2
        /// gives 2 and not its fixed-point form; any other type, or null, gives 0.
        /// </summary>
        public static int ImGearPDFMakeXColor(ImageGear.Formats.PDF.ImGearPDFBasObj obj)
        {
            int result = 0;
            if (obj is ImageGear.Formats.PDF.ImGearPDFBasFixed)
            {
                ImageGear.Formats.PDF.ImGearPDFBasFixed objFix = obj as ImageGear.Formats.PDF.ImGearPDFBasFixed;
                result = objFix.Value;
            }
            else if (obj is ImageGear.Formats.PDF.ImGearPDFBasInt)
            {
                ImageGear.Formats.PDF.ImGearPDFBasInt objInt = obj as ImageGear.Formats.PDF.ImGearPDFBasInt;
                result = objInt.Value;
            }

            return result;
        }

        /// <summary>
        /// Normalizes to fixed point: fixed objects pass through as they are, integers are scaled
        /// with IntToFixed, and anything else (null included, since the type test fails) gives 0.
        /// </summary>
        public static int FXPtFromObj(ImageGear.Formats.PDF.ImGearPDFBasObj obj)
        {
            int result = 0;

            if (obj is ImageGear.Formats.PDF.ImGearPDFBasFixed)
            {
                ImageGear.Formats.PDF.ImGearPDFBasFixed objFix = obj as ImageGear.Formats.PDF.ImGearPDFBasFixed;
                result = objFix.Value;
            }
            else if (obj is ImageGear.Formats.PDF.ImGearPDFBasInt)
            {
                ImageGear.Formats.PDF.ImGearPDFBasInt objInt = obj as ImageGear.Formats.PDF.ImGearPDFBasInt;
                result = ImageGear.Formats.PDF.ImGearPDF.IntToFixed(objInt.Value);
            }

            return result;
        }

        public static int FXPtArrayValue(ImageGear.Formats.PDF.ImGearPDFBasArray array, uint index)
        {
            int result = 0;
            // The entry is read inside the using block, so its value is taken before the entry is
            // disposed.
            using (ImageGear.Formats.PDF.ImGearPDFBasObj o = array.Get(index))
            {
                result = FXPtFromObj(o);
            }
            return result;
        }

        /// <summary>
        /// The result has one slot per array entry; each entry is converted to fixed point first
        /// and then to double, so integer entries pass through IntToFixed and non-numeric entries
        /// become 0.0.
        /// </summary>
        public static double[] FromImGearPDFCodeMatrix(ImageGear.Formats.PDF.ImGearPDFBasArray array)
        {
            double[] result = new double[array.Length];

            for (int i = 0; i < result.Length; i++)
            {
                using (ImageGear.Formats.PDF.ImGearPDFBasObj o = array.Get((uint)i))
                {
                    result[i] = ImageGear.Formats.PDF.ImGearPDF.FixedToDouble(FXPtFromObj(o));
                }
            }
            return result;
        }

        public static double DoubleFromObj(ImageGear.Formats.PDF.ImGearPDFBasObj obj)
        {
            double result = 0;
            if (obj is ImageGear.Formats.PDF.ImGearPDFBasFixed)
            {
                // Fixed values go through FixedToDouble, while integers below are widened straight
                // to double and never pass through the fixed-point range.
                result = ImageGear.Formats.PDF.ImGearPDF.FixedToDouble(FXPtFromObj(obj));
            }
            else if (obj is ImageGear.Formats.PDF.ImGearPDFBasInt)
            {
                ImageGear.Formats.PDF.ImGearPDFBasInt objInt = obj as ImageGear.Formats.PDF.ImGearPDFBasInt;
                result = objInt.Value;
            }

            return result;
        }

        public static double DoubleArrayValue(ImageGear.Formats.PDF.ImGearPDFBasArray array, int index)
        {
            // The return inside the using block still disposes the fetched entry after
            // DoubleFromObj has read it.
            using (ImageGear.Formats.PDF.ImGearPDFBasObj o = array.Get((uint)index))
            {
                return DoubleFromObj(o);
            }
        }

        /// <summary>
        /// Entries 0 to 5 of the array fill A, B, C, D, H and V, in that order, as fixed-point
        /// values; if the value is not an array, the matrix is returned exactly as constructed.
        /// </summary>
        public static ImageGear.Formats.PDF.ImGearPDFFixedMatrix ToImGearPDFFixedMatrix(ImageGear.Formats.PDF.ImGearPDFBasDict fontDict)
        {
            ImageGear.Formats.PDF.ImGearPDFFixedMatrix mat = new ImageGear.Formats.PDF.ImGearPDFFixedMatrix();

            using (ImageGear.Formats.PDF.ImGearPDFBasObj matrix = fontDict.Get(new ImageGear.Formats.PDF.ImGearPDFAtom(BVC.B(4562))))
            {
                if (matrix.Type == ImageGear.Formats.PDF.ImGearPDFBasicType.ARRAY)
                {
                    ImageGear.Formats.PDF.ImGearPDFBasArray matrixArray = matrix as ImageGear.Formats.PDF.ImGearPDFBasArray;
                    mat.A = FXPtArrayValue(matrixArray, 0);
                    mat.B = FXPtArrayValue(matrixArray, 1);
                    mat.C = FXPtArrayValue(matrixArray, 2);
                    mat.D = FXPtArrayValue(matrixArray, 3);
                    mat.H = FXPtArrayValue(matrixArray, 4);
                    mat.V = FXPtArrayValue(matrixArray, 5);
                }
            }

            return mat;
        }
        #endregion
    }
}
