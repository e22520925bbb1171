namespace ImageGear.Core
{
    /// <summary>
    ///  DoubleRectangle Interface
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// The <b>IImGearDoubleRectangle</b> interface represents a <b>Rectangle</b> in two dimensional
    /// space using double values.
    /// </para>
    /// </remarks>
    public interface IImGearDoubleRectangle : IImGearShape
    {
        /// <summary>
        ///	Minimum X coordinate value of the shape bounding box.
        /// </summary>
        double Left { get; set; }
        /// <summary>
        ///	Maximum Y coordinate value of the shape bounding box.
        /// </summary>
        double Top { get; set; }
        /// <summary>
        /// Maximum X coordinate value of the shape bounding box.
        /// </summary>
        double Right { get; set; }
        /// <summary>
        /// Minimum Y coordinate value of the shape bounding box.
        /// </summary>
        double Bottom { get; set; }
        /// <summary>
        /// A read-only property representing the width of the rectangle. Set to (Right - Left).
        /// </summary>
        double Width { get; }
        /// <summary>
        /// A read-only property representing the height of the rectangle. Set to (Bottom - Top).
        /// </summary>
        double Height { get; }
        /// <summary>
        /// Checks whether the rectangle is well formed. Returns <i>true</i> if the rectangle is well
        /// formed and <i>false</i> otherwise.  
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// Users can construct rectangles using an invalid set of coordinates.  This
        /// may result in a rectangle that is not well formed.  The definition of a
        /// rectangle being well formed refers to the following expressions being
        /// true: 
        /// </para>
        /// 
        /// <para>
        /// ( Left &lt;= Right ) &amp;&amp; ( Top &gt;= Bottom ) 
        /// </para>
        /// 
        /// <para>
        /// This could also be phrased as a check to see if ( Left - Right ) and ( Bottom - Top &lt;=
        /// 0). 
        /// </para>
        /// </remarks>
        bool IsWellFormed();
        /// <summary>
        /// Checks whether or not a rectangle is empty. Returns <i>true</i> if the rectangle is empty
        /// and <i>false</i> otherwise. 
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// The rectangle is considered empty if ( Left == 0) &amp;&amp; (Top == 0) &amp;&amp;
        /// (Right == 0) &amp;&amp; (Bottom == 0). A rectangle that has been
        /// constructed using integer coordinates cannot be equal to empty and still
        /// have an area as defined by ( Right - Left ) * ( Top - Bottom ) <i>!= 0</i>. 
        /// </para>
        /// </remarks>
        bool IsEmpty();
        /// <summary>
        /// Initializes or "empties" the rectangle.  
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// The rectangle is considered empty if
        /// ( Left == 0) &amp;&amp; (Top == 0) &amp;&amp; (Right == 0) &amp;&amp;
        ///  (Bottom == 0). 
        /// </para>
        /// 
        /// <para>
        /// A rectangle that has been constructed using integer coordinates cannot be
        /// equal to empty and still have an area as defined by ( Right - Left ) * ( Top -
        /// Bottom ) != 0. 
        /// </para>
        /// </remarks>
        void Empty();
        /// <summary>
        /// Offsets the rectangle by the values specified in the parameters.
        /// </summary>
        /// <param name="offsetX">
        /// The horizontal offset.</param>
        /// <param name="offsetY">
        /// The vertical offset.
        /// </param>
        void Offset(double offsetX, double offsetY);
        /// <summary>
        /// Produces the two dimensional intersection of the current ImGearDoubleRectangle and its parameter.
        /// </summary>
        /// <param name="rect">
        /// The rectangle to intersect with the oroginal rectangle.
        /// </param>
        /// <returns>
        /// The method returns <i>true</i> and sets the rectangle's dimensionals if the result of
        /// the intersection is not empty and returns <i>false</i> and does not change the rectangle's
        /// dimensions if the result of the intersection is empty
        /// 
        /// </returns>
        bool Intersect(IImGearDoubleRectangle rect);
        /// <summary>
        /// Copies the rectangle boundaries from the source rectangle <i> rect</i>
        /// </summary>
        /// <param name="rect">
        /// Source rectangle to copy from
        /// </param>
        void CopyFrom(IImGearDoubleRectangle rect);
    }
}
