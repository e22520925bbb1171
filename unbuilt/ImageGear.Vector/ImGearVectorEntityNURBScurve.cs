using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityNURBScurve.
	/// </summary>
	public class ImGearVectorEntityNURBScurve : ImGearVectorEntity
    {
		/// <summary>
		/// Constructs a new ImGearVectorEntityNURBScurve object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityNURBScurve(IntPtr handle): base(handle)
		{
		}
		
		/// <summary>
		/// Retrieves control-point array of NURBS curve object.
		/// </summary>
		/// <returns>ImGearVectorVertexCont object</returns>
		public ImGearVectorVertexCont GetVertexCont()
		{
			IntPtr retval = IntPtr.Zero;
			int IG_retval = ImGearVectorApi.ImGearVectorNurbsCurveEntityGetVertexCont(A, ref retval);
			// A zero handle means no control-point container, and null is returned.
			if (retval == IntPtr.Zero)
				return null;
			return new ImGearVectorVertexCont(retval);
		}

		/// <summary>
		/// Retrieves knot array of NURBS curve object. 
		/// </summary>
		/// <returns>
		/// ImGearVectorFloatCont object.
		/// </returns>
		public ImGearVectorFloatCont GetKnots()
		{
			IntPtr retval = IntPtr.Zero;
			int IG_retval = ImGearVectorApi.ImGearVectorNurbsCurveEntityGetKnotCont(A, ref retval);
			// A zero handle means no knot container, and null is returned.
			if (retval == IntPtr.Zero)
				return null;
			return new ImGearVectorFloatCont(retval);
		}

		/// <summary>
		/// Gets or sets the approximation parameter. 
		/// </summary>
		public float Step
		{
			get
			{
				int val = 0;
				ImGearVectorApi.ImGearVectorNurbsCurveEntityGetStep(A, ref val);
				// The reciprocal of the stored segment count. A count of 0 yields Infinity.
				return (1f / val);
			}
			set
			{
				// 1/value is float arithmetic here. The result is rounded to the nearest count, so
				// 0.25 gives 4.5, stored as 4.
				ImGearVectorApi.ImGearVectorNurbsCurveEntitySetStep(A, (int)(1/value+0.5));
			}
		}
		
		/// <summary>
		/// Gets or sets degree.
		/// </summary>
		public int Degree
		{
			get
			{
				int degree = 0;
				// The native side stores the order, which is degree plus one. An order of 4 reads
				// back as degree 3.
				ImGearVectorApi.ImGearVectorNurbsCurveEntityGetOrder(A, ref degree);
				return degree-1;
			}
			set
			{
				// The inverse of the getter: degree 3 is stored as order 4, so a value set here
				// reads back unchanged.
				ImGearVectorApi.ImGearVectorNurbsCurveEntitySetOrder(A, value+1);
			}
		}

		/// <summary>
		/// Gets or sets curveflag specifying how curve is drawn.
		/// </summary>
		public int Flags
		{
			get
			{
				int curveFlags = 0;
				ImGearVectorApi.ImGearVectorNurbsCurveEntityGetFlags(A, ref curveFlags);
				return curveFlags;
			}
			set
			{
				ImGearVectorApi.ImGearVectorNurbsCurveEntitySetFlags(A, value);
			}
		}
    };

	/// <summary>
	/// Represents an ImGearVectorEntitySplinesurface.
	/// </summary>
	public abstract class ImGearVectorEntitySplinesurface : ImGearVectorEntity
    {
		/// <summary>
		/// Constructs a new ImGearVectorEntitySplinesurface object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntitySplinesurface(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Initializes spline surface instance. 
		/// </summary>
		/// <param name="dimensionM">
		/// Control point count along the M-direction.
		/// </param>
		/// <param name="dimensionN">
		/// Control point count along the N-direction.
		/// </param>
		/// <param name="degreeM">
		/// Polynom degree along the M-direction.
		/// </param>
		/// <param name="degreeN">
		/// Polynom degree along the N-direction.
		/// </param>
		public abstract void Init(int dimensionM, int dimensionN, int degreeM, int degreeN);

		/// <summary>
		/// Retrieves control point count along the M-direction.
		/// </summary>
		public abstract int MDimension
		{
			get;
		}
		/// <summary>
		/// Retrieves control point count along the N-direction. 
		/// </summary>
		public abstract int NDimension
		{
			get;
		}
		/// <summary>
		/// Retrieves polynom degree along the M-direction.
		/// </summary>
		public abstract int MDegree
		{
			get;
		}
		/// <summary>
		/// Retrieves polynom degree along the N-direction.
		/// </summary>
		public abstract int NDegree
		{
			get;
		}

		/// <summary>
		/// Gets or sets the M-approximation parameter.
		/// </summary>
		public abstract float MStep
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the N-approximation parameter.
		/// </summary>
		public abstract float NStep
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets surface flags specifying how surface is drawn.
		/// </summary>
		public abstract int Flags
		{
			get;
			set;
		}
    }

	/// <summary>
	/// Represents an ImGearVectorEntityBeziersurface.
	/// </summary>
	public class ImGearVectorEntityBeziersurface : ImGearVectorEntitySplinesurface
    {
		/// <summary>
		/// Constructs a new ImGearVectorEntityBeziersurface object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityBeziersurface(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Initializes surface instance. 
		/// </summary>
		/// <param name="dimensionM">
		/// Control point count along the M-direction.
		/// </param>
		/// <param name="dimensionN">
		/// Control point count along the N-direction.
		/// </param>
		/// <param name="degreeM">
		/// Polynom degree along the M-direction (always 3).
		/// </param>
		/// <param name="degreeN">
		/// Polynom degree along the N-direction (always 3).
		/// </param>
		public override void Init(int dimensionM, int dimensionN, int degreeM, int degreeN)
		{
			// The degrees are passed through unchanged. This differs from the NURBS surface, which
			// adds one to each.
			ImGearVectorApi.ImGearVectorBezierSurfaceEntityInit(A, dimensionM, dimensionN, 
				degreeM, degreeN);
		}

		/// <summary>
		/// Retrieves control point count along the M-direction.
		/// </summary>
		public override int MDimension
		{
			get
			{
				int dim = 0;
				int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetMDimension(A, ref dim);
				return dim;
			}
		}
		
		/// <summary>
		/// Retrieves control point count along the N-direction. 
		/// </summary>
		public override int NDimension
		{
			get
			{
				int dim = 0;
				int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetNDimension(A, ref dim);
				return dim;
			}
		}

		/// <summary>
		/// Gets a specific control point. 
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <returns>
		/// Requested point.
		/// </returns>
		public ImGearVectorPoint3D GetPoint(int indexM, int indexN)
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetPoint(A, indexM, indexN, ref point);
			return point;
		}

		/// <summary>
		/// Sets a specific control point. 
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <param name="point">
		/// Point to set.
		/// </param>
		public void SetPoint(int indexM, int indexN, ImGearVectorPoint3D point)
		{
			ImGearVectorApi.ImGearVectorBezierSurfaceEntitySetPoint(A, indexM, indexN, ref point);
		}

		/// <summary>
		/// Retrieves polynom degree along the M-direction.
		/// </summary>
		public override int MDegree
		{
			get
			{
				int degree = 0;
				// The order value is returned unchanged, with no minus-one adjustment as in the
				// NURBS surface.
				ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetOrderM(A, ref degree);
				return degree;
			}
		}

		/// <summary>
		/// Retrieves polynom degree along the N-direction.
		/// </summary>
		public override int NDegree
		{
			get
			{
				int degree = 0;
				ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetOrderN(A, ref degree);
				return degree;
			}
		}

		/// <summary>
		/// Gets or sets the M-approximation parameter. 
		/// </summary>
		public override float MStep
		{
			get
			{
				int val = 0;
				int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetStepM(A, ref val);
				// The reciprocal is computed in double and then narrowed: a count of 8 gives
				// 0.125.
				return (float)(1d / val);
			}
			set
			{
				// Rounds 1/value to the nearest count. 0.2 gives 5.5, stored as 5.
				ImGearVectorApi.ImGearVectorBezierSurfaceEntitySetStepM(A, (int)(1d/value+0.5));
			}
		}

		/// <summary>
		/// Gets or sets the N-approximation parameter. 
		/// </summary>
		public override float NStep
		{
			get
			{
				int val = 0;
				int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetStepN(A, ref val);
				return (float)(1d / val);
			}
			set
			{
				ImGearVectorApi.ImGearVectorBezierSurfaceEntitySetStepN(A, (int)(1d/value+0.5));
			}
		}

		/// <summary>
		/// Gets or sets surface flags specifying how surface is drawn.
		/// </summary>
		public override int Flags
		{
			get
			{
				int flags = 0;
				ImGearVectorApi.ImGearVectorBezierSurfaceEntityGetFlags(A, ref flags);
				return flags;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorBezierSurfaceEntitySetFlags(A, value);
			}
		}
	};

	/// <summary>
	/// Represents an ImGearVectorEntityNURBSsurface.
	/// </summary>
	public class ImGearVectorEntityNURBSsurface : ImGearVectorEntitySplinesurface
    {
		/// <summary>
		/// Constructs a new ImGearVectorEntityNURBSsurface object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityNURBSsurface(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Initializes NURBS surface instance. 
		/// </summary>
		/// <param name="dimensionM">
		/// Control point count along the M-direction.
		/// </param>
		/// <param name="dimensionN">
		/// Control point count along the N-direction.
		/// </param>
		/// <param name="degreeM">
		/// Degree along the M-direction.
		/// </param>
		/// <param name="degreeN">
		/// Degree along the N-direction.
		/// </param>
		public override void Init(int dimensionM, int dimensionN, int degreeM, int degreeN)
		{
			// The native side takes orders, so each degree is passed as degree plus one. Degree 3
			// becomes order 4, which MDegree and NDegree turn back into 3.
			int retval = ImGearVectorApi.ImGearVectorNurbsSurfaceEntityInit(A, dimensionM, dimensionN, 
				degreeM+1, degreeN+1);
		}

		/// <summary>
		/// Retrieves control point count along the M-direction.
		/// </summary>
		public override int MDimension
		{
			get
			{
				int dim = 0;
				int retval = ImGearVectorApi.ImGearVectorNurbsSurfaceEntityGetMDimension(A, ref dim);
				return dim;
			}
		}
		
		/// <summary>
		/// Retrieves control point count along the N-direction. 
		/// </summary>
		public override int NDimension
		{
			get
			{
				int dim = 0;
				int retval = ImGearVectorApi.ImGearVectorNurbsSurfaceEntityGetNDimension(A, ref dim);
				return dim;
			}
		}

		/// <summary>
		/// Gets a specific control point. 
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <returns>
		/// Requested point.
		/// </returns>
		public ImGearVectorPoint3DEx GetPoint(int indexM, int indexN)
		{
			ImGearVectorPoint3DEx point = new ImGearVectorPoint3DEx();
			// NURBS control points use the Ex point type rather than the plain 3D point used by
			// Bezier surfaces.
			int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetPoint(A, indexM, indexN, ref point);
			return point;
		}

		/// <summary>
		/// Sets a specific control point. 
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <param name="point">
		/// Point to set.
		/// </param>
		public void SetPoint(int indexM, int indexN, ImGearVectorPoint3DEx point)
		{
			int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntitySetPoint(A, indexM, indexN, ref point);
		}

		/// <summary>
		/// Retrieves knot array along the M-direction. This is 1d array of size MDimension+MDegree. 
		/// </summary>
		/// <returns>
		/// Knot array along the M-direction.
		/// </returns>
		public ImGearVectorFloatCont GetMKnots()
		{
			IntPtr knots = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetMKnots(A, ref knots);
			// A zero handle means no M knot array, and null is returned.
			if (knots == IntPtr.Zero)
				return null;
			return new ImGearVectorFloatCont(knots);
		}

		/// <summary>
		/// Retrieves knot array along the N-direction. This is 1d array of size NDimension+NDegree.
		/// </summary>
		/// <returns>
		/// Knot array along the N-direction.
		/// </returns>
		public ImGearVectorFloatCont GetNKnots()
		{
			IntPtr knots = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetNKnots(A, ref knots);
			// A zero handle means no N knot array, and null is returned.
			if (knots == IntPtr.Zero)
				return null;
			return new ImGearVectorFloatCont(knots);
		}
		
		/// <summary>
		/// Retrieves polynom degree along the M-direction.
		/// </summary>
		public override int MDegree
		{
			get
			{
				int degree = 0;
				ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetMOrder(A, ref degree);
				// Order minus one: order 4 is reported as degree 3.
				return degree-1;
			}
		}

		/// <summary>
		/// Retrieves polynom degree along the N-direction.
		/// </summary>
		public override int NDegree
		{
			get
			{
				int degree = 0;
				int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetNOrder(A, ref degree);
				return degree-1;
			}
		}

		/// <summary>
		/// Gets or sets the M-approximation parameter.
		/// </summary>
		public override float MStep
		{
			get
			{
				int val = 0;
				ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetMStep(A, ref val);
				// The reciprocal of the stored segment count. A count of 0 gives Infinity.
				return (1f / val);
			}
			set
			{
				// Float 1/value rounded to the nearest count: 0.1 gives 10.5, stored as 10.
				int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntitySetMStep(A, (int)(1/value+0.5));
			}
		}

		/// <summary>
		/// Gets or sets the N-approximation parameter.
		/// </summary>
		public override float NStep
		{
			get
			{
				int val = 0;
				int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetNStep(A, ref val);
				return (1f / val);
			}
			set
			{
				ImGearVectorApi.ImGearVectorNURBSSurfaceEntitySetNStep(A, (int)(1/value+0.5));
			}
		}

		/// <summary>
		/// Gets or sets surface flags specifying how surface is drawn.
		/// </summary>
		public override int Flags
		{
			get
			{
				int flags = 0;
				int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntityGetFlags(A, ref flags);
				return flags;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorNURBSSurfaceEntitySetFlags(A, value);
			}
		}
	};
}
