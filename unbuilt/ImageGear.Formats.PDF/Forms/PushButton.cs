using System;
using System.Linq;
using System.Windows.Forms;
using ImageGear.Core;

namespace ImageGear.Formats.PDF.Forms
{
	/// <summary>
	/// Represents a PushButton Acroform field within an <see cref="ImGearPDFDocument" />.
	/// A push button can contain one or more <see cref="PushButtonWidgetAnnotation" />
	/// objects to define their appearance on a given page.
	/// </summary>
	public sealed class PushButton : Field
	{
		#region Alternative Constructors
		internal PushButton( IntPtr handle, ImGearPDFDocument document )
			: base( handle, document )
		{

		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Captions displayed on each widget corresponding to the <see cref="PushButton" />.
		/// Returned array length will equal the number of existing <see cref="PushButtonWidgetAnnotation" />s.
		/// </summary>
		public string[] Captions
		{
			get
			{
				// Yields one caption per widget; a widget that is not a push-button widget makes
				// the cast null and the read throw.
				return ( from widget in Widgets 
                         select ( widget as PushButtonWidgetAnnotation ).Caption) .ToArray();
			}
			set
			{
				// Extra captions or extra widgets are left as they are; only the shorter count is
				// applied.
				var sizeLimit = Math.Min( Widgets.Count, value.Length );
				for ( Int32 i = 0; i < sizeLimit; ++i )
				{
					( Widgets[ i ] as PushButtonWidgetAnnotation ).Caption = value[ i ];
				}
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		///  Adds a new <see cref="PushButtonWidgetAnnotation" /> to the <see cref="PushButton"/>.
		/// </summary>
		/// <param name="page">The source page upon which to place the widget.</param>
		/// <param name="rect">The bounding box desired for the widget.</param>
		/// <param name="caption">The text label to be displayed on the widget.</param>
		/// <returns>The newly added <see cref="WidgetAnnotation" /> object.</returns>
		public WidgetAnnotation AddWidget( ImGearPDFPage page, ImGearPDFFixedRect rect, string caption )
		{
			// Relies on the base AddWidget returning a push-button widget for this field.
			PushButtonWidgetAnnotation widget = AddWidget( page, rect ) as PushButtonWidgetAnnotation;
			widget.Caption = caption;
			return widget;
		}

		/// <summary>
		///  Set the widget for the <see cref="PushButton"/>.
		/// </summary>
		/// <param name="page">The source page upon which to place the widget.</param>
		/// <param name="rect">The bounding box desired for the widget.</param>
		/// <param name="caption">The text label to be displayed on the widget.</param>
		public void SetWidget( ImGearPDFPage page, ImGearPDFFixedRect rect, string caption )
		{
			// After SetWidget the field holds only one widget, so index 0 is the new one.
			SetWidget( page, rect );
			( Widgets[ 0 ] as PushButtonWidgetAnnotation ).Caption = caption;
		}
		#endregion
	}
}
