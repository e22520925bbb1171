/*
 * Wraps a Teigha aligned dimension entity so its geometry and style values can be read and edited
 * as plain .NET values. The constructor copies the entity's dimension scale, arrowhead size and
 * tick size, plus three x,y,z points: the dimension-line point and the two extension-line points.
 * Callers change these values through the properties. CustomUpdate then writes them all back onto
 * an OdDbAlignedDimension and rebuilds its dimension block.
 */
using System;
using Teigha.TD;
using Teigha.Core;
using ImageGear.Core;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    ///      Represents an CAD aligned dimension.
    /// </summary>
    public class CADLinearRuler : CADEntity
    {
        private double textHeight;
        private double scale;

        /// <summary>
        /// Each point is a three-element x,y,z array. The setters copy into the existing array
        /// rather than replacing it, and the getters hand out that same array. Editing an element
        /// of a returned array therefore changes the stored point directly.
        /// </summary>
        private double[] dimensionLine = new double[3];

        private double[] point0 = new double[3];
        private double[] point1 = new double[3];

        /// <summary>
        /// This default of 1 is always overwritten by the constructor with the entity's dimasz
        /// value.
        /// </summary>
        private double arrowSize = 1;

        internal CADLinearRuler(OdDbAlignedDimension dimEntity)
            : base(dimEntity)
        {
            // Goes through the DimensionScale property rather than the field; that setter does no
            // validation.
            this.DimensionScale = dimEntity.dimscale();
            this.arrowSize = dimEntity.dimasz();
            // The dimtsz value read here is stored in textHeight, which is exposed through
            // ObliqueStrokeSize and written back with setDimtsz.
            this.textHeight = dimEntity.dimtsz();

            #region Points

            OdGePoint3d dimPoint;
            dimPoint = dimEntity.dimLinePoint();

            this.dimensionLine[0] = dimPoint.x;
            this.dimensionLine[1] = dimPoint.y;
            this.dimensionLine[2] = dimPoint.z;

            OdGePoint3d linePoint0;
            linePoint0 = dimEntity.xLine1Point();

            this.point0[0] = linePoint0.x;
            this.point0[1] = linePoint0.y;
            this.point0[2] = linePoint0.z;

            OdGePoint3d linePoint1;
            linePoint1 = dimEntity.xLine2Point();

            this.point1[0] = linePoint1.x;
            this.point1[1] = linePoint1.y;
            this.point1[2] = linePoint1.z;

            #endregion
        }

        /// <summary>
        /// Gets or sets the dimension scale.
        /// </summary>
        public double DimensionScale
        {
            get
            {
                return scale;
            }
            set
            {
                scale = value;
            }
        }

        /// <summary>
        ///     Gets the linear ruler's point0.
        /// </summary>
        public double[] Point0
        {
            get
            {
                return this.point0;
            }
            set
            {
                // Array.Copy copies exactly three elements. A shorter array throws
                // ArgumentException and a null value throws ArgumentNullException. Elements past
                // the third are ignored.
                Array.Copy((Array)value, (Array)this.point0, this.point0.Length);
            }
        }

        /// <summary>
        ///     Gets the linear ruler's point1.
        /// </summary>
        public double[] Point1
        {
            get
            {
                return this.point1;
            }
            set
            {
                Array.Copy((Array)value, (Array)this.point1, this.point1.Length);
            }
        }

        /// <summary>
        ///     Gets the linear ruler's dimension line.
        /// </summary>
        public double[] DimensionLine
        {
            get { return this.dimensionLine; }
            set { Array.Copy((Array)value, (Array)this.dimensionLine, this.dimensionLine.Length); }
        }

        /// <summary>
        ///     Gets the linear ruler's arrowhead size.
        /// </summary>
        public double ArrowheadSize
        {
            get
            {
                return this.arrowSize;
            }
            set
            {
                // Only negative sizes are rejected; zero is accepted.
                if (value < 0)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALID_PARAMS, CustomResStrings.Exception_ArrowSize);
                }

                this.arrowSize = value;
            }
        }

        /// <summary>
        ///     Gets the linear ruler's oblique stroke size.
        /// </summary>
        public double ObliqueStrokeSize
        {
            get
            {
                return this.textHeight;
            }
            set
            {
                if (value < 0)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALID_PARAMS, CustomResStrings.Exception_TextHeight);
                }

                this.textHeight = value;
            }
        }

        /// <summary>
        ///      This function is called by FillCustomUpdate.
        /// </summary>
        protected internal override void CustomUpdate(OdDbEntity entity)
        {
            // The caller must pass an OdDbAlignedDimension. The as-cast yields null for any other
            // entity type.
            OdDbAlignedDimension dimension = entity as OdDbAlignedDimension;

            dimension.setXLine1Point(new OdGePoint3d(Point0[0], Point0[1], Point0[2]));
            dimension.setXLine2Point(new OdGePoint3d(Point1[0], Point1[1], Point1[2]));

            dimension.setDimLinePoint(new OdGePoint3d(DimensionLine[0], DimensionLine[1], DimensionLine[2]));

            // The text position is set back to its default so it is placed from the new points,
            // not kept at an old location.
            dimension.useDefaultTextPosition();
            dimension.setDimasz(ArrowheadSize);
            dimension.setDimtsz(ObliqueStrokeSize);

            dimension.setDimscale(DimensionScale);
            // Runs last, after every value has been set, so the rebuilt block geometry reflects
            // all of them.
            dimension.recomputeDimBlock();
        }
    }
}
