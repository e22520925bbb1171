/*
 * Holds nested helpers of SPC: NPC, OPC, PPC and QPC keep sets of boolean change flags for an
 * annotation, and RPC builds up formatted text through chained calls. OPC, PPC and QPC pass an
 * annotation and an SPC container to the IPC base and expose plain flag setters. Callers raise
 * individual flags, then read LB to learn whether anything changed and MB to learn whether
 * visibility was the only change. Nothing in these classes resets a flag, so a flag stays raised
 * until a caller writes false. RPC collects its text in one StringBuilder, and E can be called at
 * any time to get everything appended so far.
 */
namespace A;

using System.Globalization;
using System.Text;

internal partial class SPC : ImageGear.Formats.PDF.ImGearPDFObject
{
    internal partial class NPC : IPC, ZC
    {
        /// <summary>
        /// Reads and writes field W directly, with no validation or side effect; each NPC accessor
        /// here follows this pattern over its own field.
        /// </summary>
        public bool IsEndHeadTypeChanged
        {
            get
            {
                return this.W;
            }

            set
            {
                this.W = value;
            }
        }

        /// <summary>
        /// Backed by BB; writing it leaves every other flag untouched, so the start-head and
        /// end-head flags are tracked independently.
        /// </summary>
        public bool IsStartHeadAngleChanged
        {
            get
            {
                return this.BB;
            }

            set
            {
                this.BB = value;
            }
        }

        /// <summary>
        /// Backed by V; writing false clears it, and nothing here clears it on its own.
        /// </summary>
        public bool IsStartHeadLengthChanged
        {
            get
            {
                return this.V;
            }

            set
            {
                this.V = value;
            }
        }

        /// <summary>
        /// Backed by T.
        /// </summary>
        public bool IsStartHeadTypeChanged
        {
            get
            {
                return this.T;
            }

            set
            {
                this.T = value;
            }
        }

        /// <summary>
        /// Backed by Z.
        /// </summary>
        public bool IsCapStyleChanged
        {
            get
            {
                return this.Z;
            }

            set
            {
                this.Z = value;
            }
        }

        /// <summary>
        /// Backed by CB.
        /// </summary>
        public bool IsJoinStyleChanged
        {
            get
            {
                return this.CB;
            }

            set
            {
                this.CB = value;
            }
        }
    }

    /// <summary>
    /// The constructor only forwards the annotation and container to IPC, so all six flags start
    /// false on each new instance.
    /// </summary>
    internal class OPC : IPC, YC
    {
        /// <summary>
        /// These change only through the matching Is...Changed setters below.
        /// </summary>
        private bool _visibilityChanged = false;
        private bool _pointChanged = false;
        private bool _fillColorChanged = false;
        private bool _borderChanged = false;
        private bool _opacityChanged = false;
        private bool _fillRuleChanged = false;

        public OPC(ImageGear.Formats.PDF.ImGearPDFAnnotation annotation, SPC container)
            : base(annotation, container)
        {
        }

        /// <summary>
        /// True when at least one of the six flags is set, and evaluation stops at the first true
        /// one; for example, with only IsFillRuleChanged set the result is still true.
        /// </summary>
        public bool LB
        {
            get
            {
                return this.IsVisibilityChanged ||
                       this.IsPointChanged ||
                       this.IsFillColorChanged ||
                       this.IsBorderChanged ||
                       this.IsOpacityChanged ||
                       this.IsFillRuleChanged;
            }
        }

        /// <summary>
        /// True only when visibility changed and nothing else did: with visibility and opacity both
        /// set, LB is true but MB is false, and with no flag set both are false.
        /// </summary>
        public bool MB
        {
            get
            {
                return this.IsVisibilityChanged &&
                       !this.IsPointChanged &&
                       !this.IsFillColorChanged &&
                       !this.IsBorderChanged &&
                       !this.IsOpacityChanged &&
                       !this.IsFillRuleChanged;
            }
        }

        /// <summary>
        /// Visibility is the one flag that MB requires to be set.
        /// </summary>
        public bool IsVisibilityChanged
        {
            get
            {
                return this._visibilityChanged;
            }

            set
            {
                this._visibilityChanged = value;
            }
        }

        public bool IsPointChanged
        {
            get
            {
                return this._pointChanged;
            }

            set
            {
                this._pointChanged = value;
            }
        }

        public bool IsFillColorChanged
        {
            get
            {
                return this._fillColorChanged;
            }

            set
            {
                this._fillColorChanged = value;
            }
        }

        public bool IsBorderChanged
        {
            get
            {
                return this._borderChanged;
            }

            set
            {
                this._borderChanged = value;
            }
        }

        public bool IsOpacityChanged
        {
            get
            {
                return this._opacityChanged;
            }

            set
            {
                this._opacityChanged = value;
            }
        }

        public bool IsFillRuleChanged
        {
            get
            {
                return this._fillRuleChanged;
            }

            set
            {
                this._fillRuleChanged = value;
            }
        }
    }

    /// <summary>
    /// Same scheme as OPC, but with fourteen flags. It shares visibility, fill colour, border and
    /// opacity with OPC and adds position, size, orientation, alignment, text, text colour, text
    /// opacity, font, pin and callout. It has no point or fill-rule flag.
    /// </summary>
    internal class PPC : IPC, LD
    {
        private bool _positionChanged = false;
        private bool _sizeChanged = false;
        private bool _visibilityChanged = false;
        private bool _orientationChanged = false;
        private bool _alignmentChanged = false;
        private bool _textChanged = false;
        private bool _textColorChanged = false;
        private bool _fillColorChanged = false;
        private bool _borderChanged = false;
        private bool _opacityChanged = false;
        private bool _textOpacityChanged = false;
        private bool _fontChanged = false;
        private bool _pinChanged = false;
        private bool _calloutChanged = false;

        public PPC(ImageGear.Formats.PDF.ImGearPDFAnnotation annotation, SPC container)
            : base(annotation, container)
        {
        }

        /// <summary>
        /// All fourteen flags take part. A flag added to this class must be added here and negated
        /// in MB; otherwise changes to it go unreported here, or they fail to stop MB from being
        /// true.
        /// </summary>
        public bool LB
        {
            get
            {
                return this.IsVisibilityChanged ||
                       this.IsPositionChanged ||
                       this.IsSizeChanged ||
                       this.IsOrientationChanged ||
                       this.IsAlignmentChanged ||
                       this.IsTextChanged ||
                       this.IsTextColorChanged ||
                       this.IsFillColorChanged ||
                       this.IsBorderChanged ||
                       this.IsOpacityChanged ||
                       this.IsTextOpacityChanged ||
                       this.IsFontChanged ||
                       this.IsPinChanged ||
                       this.IsCalloutChanged;
            }
        }

        /// <summary>
        /// Example: with only IsVisibilityChanged set this is true; also setting IsPinChanged makes
        /// it false while LB stays true.
        /// </summary>
        public bool MB
        {
            get
            {
                return this.IsVisibilityChanged &&
                       !this.IsPositionChanged &&
                       !this.IsSizeChanged &&
                       !this.IsOrientationChanged &&
                       !this.IsAlignmentChanged &&
                       !this.IsTextChanged &&
                       !this.IsTextColorChanged &&
                       !this.IsFillColorChanged &&
                       !this.IsBorderChanged &&
                       !this.IsOpacityChanged &&
                       !this.IsTextOpacityChanged &&
                       !this.IsFontChanged &&
                       !this.IsPinChanged &&
                       !this.IsCalloutChanged;
            }
        }

        public bool IsPositionChanged
        {
            get
            {
                return this._positionChanged;
            }

            set
            {
                this._positionChanged = value;
            }
        }

        public bool IsSizeChanged
        {
            get
            {
                return this._sizeChanged;
            }

            set
            {
                this._sizeChanged = value;
            }
        }

        /// <summary>
        /// Visibility is the one flag that MB requires to be set.
        /// </summary>
        public bool IsVisibilityChanged
        {
            get
            {
                return this._visibilityChanged;
            }

            set
            {
                this._visibilityChanged = value;
            }
        }

        public bool IsOrientationChanged
        {
            get
            {
                return this._orientationChanged;
            }

            set
            {
                this._orientationChanged = value;
            }
        }

        public bool IsAlignmentChanged
        {
            get
            {
                return this._alignmentChanged;
            }

            set
            {
                this._alignmentChanged = value;
            }
        }

        public bool IsTextChanged
        {
            get
            {
                return this._textChanged;
            }

            set
            {
                this._textChanged = value;
            }
        }

        public bool IsTextColorChanged
        {
            get
            {
                return this._textColorChanged;
            }

            set
            {
                this._textColorChanged = value;
            }
        }

        public bool IsFillColorChanged
        {
            get
            {
                return this._fillColorChanged;
            }

            set
            {
                this._fillColorChanged = value;
            }
        }

        public bool IsBorderChanged
        {
            get
            {
                return this._borderChanged;
            }

            set
            {
                this._borderChanged = value;
            }
        }

        public bool IsOpacityChanged
        {
            get
            {
                return this._opacityChanged;
            }

            set
            {
                this._opacityChanged = value;
            }
        }

        /// <summary>
        /// This is separate from IsOpacityChanged: setting one does not set the other, and LB and
        /// MB test each of them on its own.
        /// </summary>
        public bool IsTextOpacityChanged
        {
            get
            {
                return this._textOpacityChanged;
            }

            set
            {
                this._textOpacityChanged = value;
            }
        }

        public bool IsFontChanged
        {
            get
            {
                return this._fontChanged;
            }

            set
            {
                this._fontChanged = value;
            }
        }

        public bool IsPinChanged
        {
            get
            {
                return this._pinChanged;
            }

            set
            {
                this._pinChanged = value;
            }
        }

        public bool IsCalloutChanged
        {
            get
            {
                return this._calloutChanged;
            }

            set
            {
                this._calloutChanged = value;
            }
        }
    }

    /// <summary>
    /// Eight-flag variant of the same scheme. Compared with PPC it adds a content flag and lacks
    /// alignment, text, text colour, text opacity, font, pin and callout.
    /// </summary>
    internal class QPC : IPC, JD
    {
        private bool _positionChanged = false;
        private bool _sizeChanged = false;
        private bool _visibilityChanged = false;
        private bool _contentChanged = false;
        private bool _orientationChanged = false;
        private bool _opacityChanged = false;
        private bool _fillColorChanged = false;
        private bool _borderChanged = false;

        public QPC(ImageGear.Formats.PDF.ImGearPDFAnnotation annotation, SPC container)
            : base(annotation, container)
        {
        }

        /// <summary>
        /// The same any-flag test over the eight fields; keep this list and MB's list in step with
        /// the fields.
        /// </summary>
        public bool LB
        {
            get
            {
                return this.IsVisibilityChanged ||
                       this.IsPositionChanged ||
                       this.IsSizeChanged ||
                       this.IsContentChanged ||
                       this.IsOrientationChanged ||
                       this.IsOpacityChanged ||
                       this.IsFillColorChanged ||
                       this.IsBorderChanged;
            }
        }

        /// <summary>
        /// Example: with both visibility and content changed this gives false, while LB gives true.
        /// </summary>
        public bool MB
        {
            get
            {
                return this.IsVisibilityChanged &&
                       !this.IsPositionChanged &&
                       !this.IsSizeChanged &&
                       !this.IsContentChanged &&
                       !this.IsOrientationChanged &&
                       !this.IsOpacityChanged &&
                       !this.IsFillColorChanged &&
                       !this.IsBorderChanged;
            }
        }

        public bool IsPositionChanged
        {
            get
            {
                return this._positionChanged;
            }

            set
            {
                this._positionChanged = value;
            }
        }

        public bool IsSizeChanged
        {
            get
            {
                return this._sizeChanged;
            }

            set
            {
                this._sizeChanged = value;
            }
        }

        public bool IsVisibilityChanged
        {
            get
            {
                return this._visibilityChanged;
            }

            set
            {
                this._visibilityChanged = value;
            }
        }

        /// <summary>
        /// Content has no counterpart among the OPC or PPC flags.
        /// </summary>
        public bool IsContentChanged
        {
            get
            {
                return this._contentChanged;
            }

            set
            {
                this._contentChanged = value;
            }
        }

        public bool IsOrientationChanged
        {
            get
            {
                return this._orientationChanged;
            }

            set
            {
                this._orientationChanged = value;
            }
        }

        public bool IsOpacityChanged
        {
            get
            {
                return this._opacityChanged;
            }

            set
            {
                this._opacityChanged = value;
            }
        }

        public bool IsFillColorChanged
        {
            get
            {
                return this._fillColorChanged;
            }

            set
            {
                this._fillColorChanged = value;
            }
        }

        public bool IsBorderChanged
        {
            get
            {
                return this._borderChanged;
            }

            set
            {
                this._borderChanged = value;
            }
        }
    }

    /// <summary>
    /// Accumulates text in a single StringBuilder owned by the instance. B, C and D return the same
    /// instance so calls can be chained, and E reads the result without clearing it.
    /// </summary>
    internal class RPC
    {
        /// <summary>
        /// This builder is never replaced, so a second call to E returns the first text plus
        /// anything appended since.
        /// </summary>
        private readonly StringBuilder _builder = new StringBuilder();

        public RPC()
        {
        }

        /// <summary>
        /// Appends one point as a formatted x, y pair. AppendFormat uses the invariant culture, so
        /// the decimal separator is always a period.
        /// </summary>
        public RPC B(double x, double y)
        {
            this._builder.AppendFormat(CultureInfo.InvariantCulture, BVC.B(32205), x, y);
            return this;
        }

        /// <summary>
        /// Works like B but with the format string BVC.B(32228). The invariant culture applies
        /// again, so 0.5 is written with a period whatever the thread's culture.
        /// </summary>
        public RPC C(double x, double y)
        {
            this._builder.AppendFormat(CultureInfo.InvariantCulture, BVC.B(32228), x, y);
            return this;
        }

        /// <summary>
        /// Appends BVC.B(32251) followed by Environment.NewLine, so each D call ends the current
        /// line.
        /// </summary>
        public RPC D()
        {
            this._builder.AppendLine(BVC.B(32251));
            return this;
        }

        /// <summary>
        /// Returns a snapshot of all appended text; the builder keeps its content, so later calls
        /// keep adding to it.
        /// </summary>
        public string E()
        {
            return this._builder.ToString();
        }
    }
}
